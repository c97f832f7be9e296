// Stand-in for UserCredentials of the SimpleImpersonation library (not served): logs a user on through advapi32 LogonUser.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace SyMenu.Libraries.Windows.Impersonation
{
    /// <summary>
    /// A domain, user name and password that can be logged on to get an access token for
    /// impersonation (WindowsIdentity.RunImpersonated).
    /// </summary>
    public sealed class UserCredentials
    {
        private readonly string _Domain;
        private readonly string _Username;
        private readonly string _Password;

        public UserCredentials(string domain, string username, string password)
        {
            if (string.IsNullOrEmpty(username))
            {
                throw new ArgumentException("Username cannot be null or empty.", nameof(username));
            }

            _Domain = domain;
            _Username = username;
            _Password = password;
        }

        /// <summary>
        /// Logs the user on. A refused logon throws a Win32Exception with the system error.
        /// </summary>
        public SafeAccessTokenHandle LogonUser(LogonType logonType, LogonProvider logonProvider)
        {
            if (!NativeLogonUser(_Username, _Domain, _Password, (int)logonType, (int)logonProvider, out SafeAccessTokenHandle token))
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }

            return token;
        }

        [DllImport("advapi32.dll", EntryPoint = "LogonUserW", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool NativeLogonUser(string lpszUsername, string lpszDomain, string lpszPassword, int dwLogonType, int dwLogonProvider, out SafeAccessTokenHandle phToken);
    }
}
