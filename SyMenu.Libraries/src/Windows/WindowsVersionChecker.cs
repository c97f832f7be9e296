using System;

namespace SyMenu.Libraries.Windows
{
    public static class WindowsVersionChecker
    {
        /// <summary>
        /// Check an return OS version identity
        /// </summary>
        /// <returns>The windows version</returns>
        public static WinOperatingSystemFamily GetHostOperatingSystem()
        {
            // Major 5 maps to XP and majors 6 to 8 to Vista; any other major stays Other.
            WinOperatingSystemFamily res = WinOperatingSystemFamily.Other;

            switch (Environment.OSVersion.Version.Major)
            {
                case 5:
                    res = WinOperatingSystemFamily.XP;
                    break;
                case 6:
                case 7:
                case 8:
                    // this is the OS that will be 6.1 / 6.2
                    res = WinOperatingSystemFamily.Vista;
                    break;
                default:
                    break;
            }

            return res;
        }

    }
}
