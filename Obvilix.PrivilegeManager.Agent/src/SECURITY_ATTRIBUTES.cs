/*
 * Win32 SECURITY_ATTRIBUTES in native field order, copied to unmanaged memory for CreateNamedPipe.
 */
using System;

namespace Obvilix.PrivilegeManager.Agent
{
    internal struct SECURITY_ATTRIBUTES
    {
        public int nLength;
        public IntPtr lpSecurityDescriptor;
        public int bInheritHandle;
    }
}
