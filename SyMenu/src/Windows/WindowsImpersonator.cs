/*
 * Runs code under another Windows account while the object is alive. The constructor logs the user
 * on and starts impersonation at once, and Dispose undoes it, so the impersonation lasts until
 * Dispose is called. If any step fails, a Win32Exception carrying the last Win32 error is thrown,
 * and no object is returned that would need disposing.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Principal;


namespace SyMenu.Windows
{
    public class WindowsImpersonator : IDisposable
    {
        private WindowsImpersonationContext impersonationContext = null; 

        public WindowsImpersonator(string userName, string domainName, string password)
        {
            this.ImpersonateValidUser(userName, domainName, password);
        }

        public void Dispose()
        {
            UndoImpersonation();
        }

        private void ImpersonateValidUser(String userName, String domain, String password)
        {
            WindowsIdentity identityForImpersonation = null;
            IntPtr logonToken = IntPtr.Zero;
            IntPtr logonTokenDuplicate = IntPtr.Zero;

            try
            {
                //rivert to self
                if (WindowsAPI.RevertToSelf())
                {
                    if (WindowsAPI.LogonUser(userName, domain, password, WindowsAPI.LOGON32_LOGON_INTERACTIVE, WindowsAPI.LOGON32_PROVIDER_DEFAULT, ref logonToken) != 0)
                    {
                        //create a duplicate token that can be used to inpersonation
                        if (WindowsAPI.DuplicateToken(logonToken, 2, ref logonTokenDuplicate) != 0)
                        {
                            //no exception, and no problem, now I can begin to impersonification
                            identityForImpersonation = new WindowsIdentity(logonTokenDuplicate);
                            this.impersonationContext = identityForImpersonation.Impersonate();
                        }
                        else
                        {
                            throw new Win32Exception(Marshal.GetLastWin32Error());
                        }
                    }
                    else
                    {
                        throw new Win32Exception(Marshal.GetLastWin32Error());
                    }
                }
                else
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                }
            }
            finally
            {
                // Both token handles are closed in every case, after the identity has been built
                // from the duplicate, so neither handle stays open whether the logon succeeds or
                // throws.
                if (logonToken != IntPtr.Zero)
                {
                    WindowsAPI.CloseHandle(logonToken);
                }

                if (logonTokenDuplicate != IntPtr.Zero)
                {
                  WindowsAPI.CloseHandle(logonTokenDuplicate);
                }

            }
             
        }




        private void UndoImpersonation()
        {
            //stop being aware of the logged user
            if (this.impersonationContext != null)
            {
               this.impersonationContext.Undo();
            }

        }
    }
}
