/*
 * Forwards each IMarshal member unchanged to System.Runtime.InteropServices.Marshal, which is
 * imported under an alias because this class is itself named Marshal.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using MarshalFunction = System.Runtime.InteropServices.Marshal;

namespace Obvilix.PrivilegeManager.Agent
{
    /// <inheritdoc cref="IMarshal" />
    [ExcludeFromCodeCoverage]
    public class Marshal : IMarshal
    {
        /// <inheritdoc />
        public IntPtr AllocHGlobal(int cb)
        {
            // Memory from this call must be released with FreeHGlobal; the runtime does not
            // collect it.
            return MarshalFunction.AllocHGlobal(cb);
        }

        /// <inheritdoc />
        public void FreeHGlobal(IntPtr hGlobal)
        {
            MarshalFunction.FreeHGlobal(hGlobal);
        }

        /// <inheritdoc />
        public int GetLastWin32Error()
        {
            // Meaningful only right after a P/Invoke declared with SetLastError, such as those in
            // Win32Dll.
            return MarshalFunction.GetLastWin32Error();
        }

        /// <inheritdoc />
        public int SizeOf(Type t)
        {
            return MarshalFunction.SizeOf(t);
        }

        /// <inheritdoc />
        public void StructureToPtr<T>(T structure, IntPtr ptr, bool fDeleteOld)
        {
            MarshalFunction.StructureToPtr(structure, ptr, fDeleteOld);
        }

        /// <inheritdoc />
        public T PtrToStructure<T>(IntPtr ptr)
        {
            // Builds a managed T from the native memory at ptr; NetApi32 reads DSREG_JOIN_INFO
            // this way before it frees the buffer.
            return MarshalFunction.PtrToStructure<T>(ptr);
        }

        /// <inheritdoc />
        public string PtrToStringAuto(IntPtr ptr)
        {
            return MarshalFunction.PtrToStringAuto(ptr);
        }
    }
}
