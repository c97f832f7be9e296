using System;

namespace SyMenu.Libraries.Windows.Impersonation
{
    /// <summary>
    /// The underlying logon provider to use when obtaining an access token 
    /// for the user.  In Windows 2000, the Microsoft LAN Manager 2.0 logon
    /// provider is available in addition to the default logon provider, 
    /// Negotiate (which selects between NTLM and Kerberos).
    /// </summary>
    public enum LogonProvider
    {
        /// <summary>
        /// The default provider (Negotiate).
        /// </summary>
        Default = 0, // LOGON32_PROVIDER_DEFAULT

        /// <summary>
        /// Authentication is performed using Windows NT LanManager version 2.0 (NTLM).
        /// </summary>
        [Obsolete(
            "This logon provider has been deprecated and should no longer be used.")]
        WINNT35 = 1, // LOGON32_PROVIDER_WINNT35

        /// <summary>
        /// Authentication is performed using Windows NT LanManager version 2.0 (NTLM).
        /// </summary>
        [Obsolete(
            "This enumeration value is obsolete.  To use this provider, specify LogonProvider.NTLM instead.")]
        WINNT40 = 2,

        /// <summary>
        /// Authentication is performed using Windows NT LanManager version 2.0 (NTLM).
        /// </summary>
        NTLM = 2, // LOGON32_PROVIDER_WINNT40

        /// <summary>
        /// Authentication is performed using Kerberos if possible, otherwise NTLM
        /// is used.
        /// </summary>
        [Obsolete(
            "This enumeration value is obsolete.  To use this provider, specify LogonProvider.Negotiate instead.")]
        WINNT50 = 3, // LOGON32_PROVIDER_WINNT50

        /// <summary>
        /// Authentication is performed using Kerberos if possible, otherwise NTLM
        /// is used.
        /// </summary>
        Negotiate = 3, // LOGON32_PROVIDER_WINNT50
    }
}
