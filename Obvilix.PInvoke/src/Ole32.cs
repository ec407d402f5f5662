using System;
using System.Runtime.InteropServices;

namespace Obvilix.PInvoke
{
    /// <summary>
    /// ole32.dll.
    /// </summary>
    public static class Ole32
    {
        /// <summary>Frees memory a COM/Win32 API allocated with CoTaskMemAlloc.</summary>
        [DllImport("ole32.dll")]
        public static extern void CoTaskMemFree(IntPtr pv);
    }
}
