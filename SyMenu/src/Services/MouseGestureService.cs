using SyMenu.Libraries.Entities;
using System;
using System.Drawing;
using System.Collections.Generic;

namespace SyMenu.Services
{
    /// <summary>
    /// Class to build mouse gestures
    /// </summary>
    public class MouseGesture
    {
        /// <summary>
        /// Save the start location of the gesture
        /// </summary>
        private Point start;

        /// <summary>
        /// Save the different mouse gesture direction of the gesture
        /// </summary>
        private List<MouseGestureDirection> directions;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="point"></param>
        public MouseGesture(Point point)
        {
            this.start = point;
            this.directions = new List<MouseGestureDirection>();
        }

        /// <summary>
        /// Property to access to start location of the gesture
        /// </summary>
        public Point Start
        {
            get
            {
                return this.start;
            }
        }

        /// <summary>
        /// Parse the next direction of the gesture and add it to save it
        /// </summary>
        /// <param name="direction"></param>
        public void AddSegment(MouseGestureDirection direction)
        {
            // make sure the move was significant enough, if not ignore it
            if (direction != MouseGestureDirection.Unknown)
            {
                // make sure the gesture does not contain the same gesture twice or in a row
                if (this.directions.Count == 0 || direction != this.directions[this.directions.Count - 1])
                {
                    // Only the last entry is compared, so Right, Right, Up becomes RU, but Right,
                    // Up, Right stays RUR.
                    this.directions.Add(direction);
                }
            }
        }

        /// <summary>
        /// access to the number of gesture direction in the current gesture
        /// </summary>
        public int Count
        {
            get
            {
                return this.directions.Count;
            }
        }

        /// <summary>
        /// String representation of the gesture
        /// </summary>
        public string Motions
        {
            get
            {
                return this.ToString();
            }
        }

        /// <summary>
        /// String representation of the gesture
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            // One letter per direction in order, e.g. Left, Up, Right gives "LUR". An empty
            // gesture gives an empty string.
            String motions = string.Empty;
            foreach (var item in this.directions)
            {
                switch (item)
                {
                    case MouseGestureDirection.Left:
                        {
                            motions += "L";
                            break;
                        }
                    case MouseGestureDirection.Right:
                        {
                            motions += "R";
                            break;
                        }
                    case MouseGestureDirection.Up:
                        {
                            motions += "U";
                            break;
                        }
                    case MouseGestureDirection.Down:
                        {
                            motions += "D";
                            break;
                        }
                    default:
                        break;
                }
            }
            return motions;
        }
    }

    /// <summary>
    /// Service that manage mouse gestures.
    /// </summary>
    public class MouseGestureService
    {
        /// <summary>
        /// Save the mouse gesture listener and analyser
        /// </summary>
        static public MouseGestures Instance;

        /// <summary>
        /// Constructor
        /// </summary>
        static MouseGestureService()
        {
            // A single shared instance, created on first access to MouseGestureService.
            Instance = new MouseGestures();
        }
    }
}
