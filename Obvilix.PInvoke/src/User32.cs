using System;
using System.Runtime.InteropServices;

namespace Obvilix.PInvoke
{
    /// <summary>
    /// user32.dll.
    /// </summary>
    public static class User32
    {
        /// <summary>The active window of the calling thread's message queue, or IntPtr.Zero.</summary>
        [DllImport("user32.dll")]
        public static extern IntPtr GetActiveWindow();
    }
}
