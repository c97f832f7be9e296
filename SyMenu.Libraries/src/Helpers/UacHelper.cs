using System.Security.Principal;

namespace SyMenu.Libraries.Helpers
{
    /// <summary>
    /// Tells whether SyMenu runs with administrator rights, read once per process.
    /// </summary>
    public static class UacHelper
    {
        public static bool IsSyMenuElevated { get; } = IsCurrentUserAdministrator();

        private static bool IsCurrentUserAdministrator()
        {
            try
            {
                using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
                {
                    return new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
