// Stand-in for the PInvoke.User32 package (namespace PInvoke): the user32.dll functions Obvilix.Shell.Settings's Win32Application calls
// (User32.EnumWindows with a lambda (hwnd, lParam) => bool). Declared here straight from the Win32 API; they work on
// Windows only.
using System;
using System.Runtime.InteropServices;

namespace PInvoke
{
    public static class User32
    {
        /// <summary>Called for each top-level window; return false to stop.</summary>
        public delegate bool WNDENUMPROC(IntPtr hwnd, IntPtr lParam);

        /// <summary>Calls <paramref name="lpEnumFunc"/> for each top-level window on the screen.</summary>
        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool EnumWindows(WNDENUMPROC lpEnumFunc, IntPtr lParam);
    }
}
