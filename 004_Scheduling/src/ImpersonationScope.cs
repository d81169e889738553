/*
 * Logs on with the given credentials and impersonates the resulting Windows identity on the
 * current thread until the object is disposed. The constructor gets a token from LogonUser, wraps
 * it in a WindowsIdentity and starts impersonation. ReleaseResources later undoes the
 * impersonation, disposes the identity and closes the token handle, so the object belongs in a
 * using block.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace Scheduling
{
    public class ImpersonationScope : IDisposable
    {
        /// <summary>
        /// Logon type 9 keeps the local identity but uses the supplied credentials for outbound
        /// network connections.
        /// </summary>
        private const int LOGON32_LOGON_NEW_CREDENTIALS = 9;
        private const int LOGON32_PROVIDER_DEFAULT = 0;

        private WindowsImpersonationContext impersonationContext;
        private WindowsIdentity identity;

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool LogonUser(string userName, string domain, string password, int logonType, int logonProvider, out IntPtr token);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        private static extern bool CloseHandle(IntPtr handle);

        private IntPtr token = IntPtr.Zero;

        public ImpersonationScope(string userName, string domain, string password)
        {
            if (userName == null) throw new ArgumentNullException(ResourceStrings.ReadString(1429));
            if (domain == null) throw new ArgumentNullException(ResourceStrings.ReadString(1476));
            if (password == null) throw new ArgumentNullException(ResourceStrings.ReadString(1519));

            // Win32Exception without arguments reads the last Win32 error, which SetLastError on
            // the import makes available.
            if (!LogonUser(userName, domain, password, LOGON32_LOGON_NEW_CREDENTIALS, LOGON32_PROVIDER_DEFAULT, out token))
                throw new Win32Exception();

            Identity = new WindowsIdentity(token);
            impersonationContext = Identity.Impersonate();
        }

        public WindowsIdentity Identity
        {
            get { return identity; }
            private set { identity = value; }
        }

        public void Dispose()
        {
            ReleaseResources(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void ReleaseResources(bool disposing)
        {
            if (disposing)
            {
                if (impersonationContext != null)
                {
                    impersonationContext.Undo();
                    impersonationContext.Dispose();
                }
                if (Identity != null) Identity.Dispose();
            }
            // The token handle is closed even when disposing is false, since it is an unmanaged
            // resource.
            if (token != IntPtr.Zero) CloseHandle(token);
        }
    }
}
