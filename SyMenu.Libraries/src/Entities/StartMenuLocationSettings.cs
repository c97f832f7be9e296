using System;
using System.Drawing;

namespace SyMenu.Libraries.Entities
{
    /// <summary>
    /// Where the start menu button sits on one computer; a null Location means no saved place.
    /// </summary>
    public class StartMenuLocationSettings
    {
        public string HostName { get; private set; }
        public Point? Location { get; set; }

        public bool IsCurrentHost
        {
            get { return string.Equals(HostName, Environment.MachineName, StringComparison.OrdinalIgnoreCase); }
        }

        /// <summary>
        /// An entry for the current computer, with no saved place yet.
        /// </summary>
        public StartMenuLocationSettings() : this(Environment.MachineName, null)
        {
        }

        public StartMenuLocationSettings(string host, Point? location)
        {
            HostName = host;
            Location = location;
        }
    }
}
