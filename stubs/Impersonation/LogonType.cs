// Stand-in for LogonType of the SimpleImpersonation library (not served): the one value SyMenu uses.
namespace SyMenu.Libraries.Windows.Impersonation
{
    /// <summary>
    /// The kind of logon asked of LogonUser (the LOGON32_LOGON_* values).
    /// </summary>
    public enum LogonType
    {
        /// <summary>
        /// A user who will use the computer interactively.
        /// </summary>
        Interactive = 2, // LOGON32_LOGON_INTERACTIVE
    }
}
