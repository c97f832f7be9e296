using System;
using System.Drawing;
using System.Windows.Forms;
using SyMenu.Entities;
using SyMenu.Helpers;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Services;

namespace SyMenu.Services
{
    /// <summary>
    /// Recognises mouse gestures from the low-level mouse listener: pressing the configured button
    /// starts a gesture, each move of at least SegmentMinLength pixels adds its main direction, and
    /// releasing the button runs the gesture: SyMenu's own gesture shows the main menu, any other
    /// launches the item linked to it.
    /// </summary>
    public class MouseGestures
    {
        /// <summary>
        /// Shortest move, in pixels, that counts as a direction.
        /// </summary>
        public const int SegmentMinLength = 30;

        private Action<ShowMenuEventArgs> _ShowMenu;
        private MouseGesture _CurrentGesture = null;
        private Point _LastPoint;

        /// <summary>
        /// Follows the events of a mouse listener (installed by the caller) and links the items'
        /// gestures again, so changes made since the last start count.
        /// </summary>
        internal void StartListening(LLMouseFilter mouseFilter, Action<ShowMenuEventArgs> showMenu)
        {
            _ShowMenu = showMenu;
            _CurrentGesture = null;
            GestureList.LoadFromSyItems();

            mouseFilter.ButtonDown += MouseFilter_ButtonDown;
            mouseFilter.MouseMove += MouseFilter_MouseMove;
            mouseFilter.ButtonUp += MouseFilter_ButtonUp;
        }

        /// <summary>
        /// The main direction of a move from one point to another; Unknown when it is too short.
        /// </summary>
        public static MouseGestureDirection GetDirection(Point from, Point to)
        {
            int dx = to.X - from.X;
            int dy = to.Y - from.Y;

            if (Math.Max(Math.Abs(dx), Math.Abs(dy)) < SegmentMinLength)
                return MouseGestureDirection.Unknown;

            // Screen y grows downward.
            if (Math.Abs(dx) > Math.Abs(dy))
                return dx > 0 ? MouseGestureDirection.Right : MouseGestureDirection.Left;

            return dy > 0 ? MouseGestureDirection.Down : MouseGestureDirection.Up;
        }

        /// <summary>
        /// Returns false for a gesture that is neither SyMenu's nor linked to an item.
        /// </summary>
        public bool ExecuteGesture(MouseGesture gesture)
        {
            string motions = gesture.Motions;

            if (string.Compare(motions, ConfigurationHelper.GestureKeySyMenu, true) == 0)
            {
                _ShowMenu?.Invoke(new ShowMenuEventArgs(EnumShortcutType.MouseGesture));
                return true;
            }

            // GetSyItemFromGestureKey throws for a key that is not in the list.
            if (!GestureList.GetList().Exists(g => g.Key == motions))
                return false;

            SyBaseEntity syItem = SyItemsService.GetItemFromGuid(GestureList.GetSyItemFromGestureKey(motions), true, false);
            if (syItem == null)
                return false;

            try
            {
                LaunchCommandHelper.LaunchCommand(syItem, EnumSyItemAction.Run);
            }
            catch (Exception exrun)
            {
                MessageBox.Show(exrun.Message, LangHelper.LaunchCommandHelper_msg_ErrorInLaunchProgram, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return true;
        }

        /// <summary>
        /// The press is swallowed; if no gesture follows, the listener sends the click again on
        /// release.
        /// </summary>
        private void MouseFilter_ButtonDown(MouseHookedEventArgs e)
        {
            _LastPoint = Cursor.Position;
            _CurrentGesture = new MouseGesture(_LastPoint);
            e.Handled = true;
        }

        private void MouseFilter_MouseMove(MouseHookedEventArgs e)
        {
            if (_CurrentGesture == null)
                return;

            Point point = Cursor.Position;
            MouseGestureDirection direction = GetDirection(_LastPoint, point);
            if (direction != MouseGestureDirection.Unknown)
            {
                _CurrentGesture.AddSegment(direction);
                _LastPoint = point;
            }
        }

        private void MouseFilter_ButtonUp(MouseHookedEventArgs e)
        {
            MouseGesture gesture = _CurrentGesture;
            _CurrentGesture = null;

            if (gesture == null || gesture.Count == 0)
                return;

            e.Handled = ExecuteGesture(gesture);
        }
    }
}
