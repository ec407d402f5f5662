using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Obvilix.PInvoke
{
    /// <summary>
    /// advapi32: loading and unloading registry hives, and logging a user on (used by the EvviBex nodes EvviBex.Node.ShellReplacement and EvviBex.Node.AutoLogin).
    /// </summary>
    public static partial class AdvApi32
    {
        public enum LogonSessionType : uint
        {
            Interactive = 2,
            Network = 3
        }

        public enum LogonProvider : uint
        {
            Default = 0
        }

        /// <summary>
        /// Loads a hive file under <paramref name="subKey"/> of a predefined key (e.g. 0x80000002 for
        /// HKEY_LOCAL_MACHINE, 0x80000003 for HKEY_USERS); the backup and restore privileges it needs are
        /// enabled first. Throws <see cref="Win32Exception"/> when the hive cannot be loaded.
        /// </summary>
        public static void Load(uint hKey, string subKey, string file)
        {
            EnablePrivilege("SeRestorePrivilege");
            EnablePrivilege("SeBackupPrivilege");

            var result = HiveAndLogonNative.RegLoadKey(PredefinedKey(hKey), subKey, file);
            if (result != 0)
                throw new Win32Exception(result);
        }

        /// <summary>
        /// Unloads a hive loaded by <see cref="Load"/>; returns the Win32 error code (0 on success).
        /// </summary>
        public static int Unload(uint hKey, string subKey)
        {
            return HiveAndLogonNative.RegUnLoadKey(PredefinedKey(hKey), subKey);
        }

        /// <summary>
        /// Logs the user on and returns the token handle, or <see cref="IntPtr.Zero"/> when the logon fails.
        /// </summary>
        public static IntPtr LogonUser(string userName, string domain, string password, LogonSessionType logonType, LogonProvider logonProvider)
        {
            return HiveAndLogonNative.LogonUserW(userName, domain, password, (uint)logonType, (uint)logonProvider, out var token) ? token : IntPtr.Zero;
        }

        private static IntPtr PredefinedKey(uint hKey) => new IntPtr(unchecked((int)hKey));

        private static void EnablePrivilege(string privilege)
        {
            const uint TOKEN_ADJUST_PRIVILEGES = 0x0020;
            const uint TOKEN_QUERY = 0x0008;
            const uint SE_PRIVILEGE_ENABLED = 0x0002;

            if (!HiveAndLogonNative.OpenProcessToken(HiveAndLogonNative.GetCurrentProcess(), TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY, out var token))
                throw new Win32Exception(Marshal.GetLastWin32Error());

            try
            {
                if (!HiveAndLogonNative.LookupPrivilegeValue(null, privilege, out var luid))
                    throw new Win32Exception(Marshal.GetLastWin32Error());

                var privileges = new HiveAndLogonNative.TOKEN_PRIVILEGES { PrivilegeCount = 1, Luid = luid, Attributes = SE_PRIVILEGE_ENABLED };
                if (!HiveAndLogonNative.AdjustTokenPrivileges(token, false, ref privileges, 0, IntPtr.Zero, IntPtr.Zero))
                    throw new Win32Exception(Marshal.GetLastWin32Error());
            }
            finally
            {
                HiveAndLogonNative.CloseHandle(token);
            }
        }

        /// <summary>Native calls behind Load, Unload and LogonUser.</summary>
        private static class HiveAndLogonNative
        {
            // LUID is two DWORDs, so it sits right after PrivilegeCount (offset 4).
            [StructLayout(LayoutKind.Sequential, Pack = 4)]
            internal struct TOKEN_PRIVILEGES
            {
                public uint PrivilegeCount;
                public long Luid;
                public uint Attributes;
            }

            [DllImport("advapi32.dll", CharSet = CharSet.Unicode)]
            internal static extern int RegLoadKey(IntPtr hKey, string lpSubKey, string lpFile);

            [DllImport("advapi32.dll", CharSet = CharSet.Unicode)]
            internal static extern int RegUnLoadKey(IntPtr hKey, string lpSubKey);

            [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
            internal static extern bool LogonUserW(string lpszUsername, string lpszDomain, string lpszPassword, uint dwLogonType, uint dwLogonProvider, out IntPtr phToken);

            [DllImport("advapi32.dll", SetLastError = true)]
            internal static extern bool OpenProcessToken(IntPtr processHandle, uint desiredAccess, out IntPtr tokenHandle);

            [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
            internal static extern bool LookupPrivilegeValue(string lpSystemName, string lpName, out long lpLuid);

            [DllImport("advapi32.dll", SetLastError = true)]
            internal static extern bool AdjustTokenPrivileges(IntPtr tokenHandle, bool disableAllPrivileges, ref TOKEN_PRIVILEGES newState, uint bufferLength, IntPtr previousState, IntPtr returnLength);

            [DllImport("kernel32.dll")]
            internal static extern IntPtr GetCurrentProcess();

            [DllImport("kernel32.dll", SetLastError = true)]
            internal static extern bool CloseHandle(IntPtr handle);
        }
    }
}
