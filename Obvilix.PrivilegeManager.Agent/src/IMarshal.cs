using System;

namespace Obvilix.PrivilegeManager.Agent
{
    /// <summary>
    /// Wrapper for System.Runtime.InteropServices.Marshal
    /// </summary>
    public interface IMarshal
    {
        /// <summary>
        /// Gets the last win32 error.
        /// </summary>
        /// <returns>The result of Marshal.GetLastWin32Error</returns>
        int GetLastWin32Error();

        /// <summary>
        /// Sizes of.
        /// </summary>
        /// <param name="t">The t.</param>
        /// <returns>The result of Marshal.SizeOf</returns>
        int SizeOf(Type t);

        /// <summary>
        /// Allocs the h global.
        /// </summary>
        /// <param name="cb">The cb.</param>
        /// <returns>The result of AllocHGlobal</returns>
        IntPtr AllocHGlobal(int cb);

        /// <summary>
        /// Frees the h global.
        /// </summary>
        /// <param name="hGlobal">The h global.</param>
        void FreeHGlobal(IntPtr hGlobal);

        /// <summary>
        /// Structures to PTR.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="structure">The structure.</param>
        /// <param name="ptr">The PTR.</param>
        /// <param name="fDeleteOld">if set to <c>true</c> [f delete old].</param>
        void StructureToPtr<T>(T structure, IntPtr ptr, bool fDeleteOld);

        /// <summary>
        /// PTRs to structure.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ptr">The PTR.</param>
        /// <returns>The result of PtrToStructure</returns>
        T PtrToStructure<T>(IntPtr ptr);

        /// <summary>
        /// PTRs to string auto.
        /// </summary>
        /// <param name="ptr">The PTR.</param>
        /// <returns>The result of PtrToStringAuto</returns>
        string PtrToStringAuto(IntPtr ptr);
    }
}
