using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Obvilix.PInvoke
{
    /// <summary>
    /// userenv: loading a user's profile (and with it the user's registry hive) from a logon token.
    /// </summary>
    public static partial class UserEnv
    {
        /// <summary>
        /// Loads the profile of the user the token belongs to, creating it on first use, and returns
        /// the handle of the loaded user hive. Throws <see cref="Win32Exception"/> on failure.
        /// </summary>
        public static IntPtr LoadUserProfile(IntPtr token, string userName)
        {
            var profileInfo = new PROFILEINFO
            {
                dwSize = Marshal.SizeOf(typeof(PROFILEINFO)),
                lpUserName = userName
            };

            if (!LoadUserProfileW(token, ref profileInfo))
                throw new Win32Exception(Marshal.GetLastWin32Error());

            return profileInfo.hProfile;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct PROFILEINFO
        {
            public int dwSize;
            public int dwFlags;
            public string lpUserName;
            public string lpProfilePath;
            public string lpDefaultPath;
            public string lpServerName;
            public string lpPolicyPath;
            public IntPtr hProfile;
        }

        [DllImport("userenv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool LoadUserProfileW(IntPtr hToken, ref PROFILEINFO lpProfileInfo);
    }
}
