/*
 * Exposes the Win32Dll native declarations through IWin32Api as instance methods, each forwarding
 * its arguments and out or ref values unchanged. NetApi32 reaches the native join and
 * computer-name functions only through this interface, so another IWin32Api implementation can be
 * supplied in place of the operating system calls.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using Microsoft.Win32.SafeHandles;
using Obvilix.PrivilegeManager.Agent.CredentialProvider.Win32Api.Enums;

namespace Obvilix.PrivilegeManager.Agent
{
    /// <inheritdoc cref="IWin32Api" />
    [ExcludeFromCodeCoverage]
    public class Win32Api : IWin32Api
    {
        public SafeFileHandle CreateNamedPipe(
            string pipeName,
            uint dwOpenMode,
            uint dwPipeMode,
            uint nMaxInstances,
            uint nOutBufferSize,
            uint nInBufferSize,
            uint nDefaultTimeOut,
            IntPtr lpSecurityAttributes)
        {
            return Win32Dll.CreateNamedPipe(pipeName, dwOpenMode, dwPipeMode, nMaxInstances, nOutBufferSize, nInBufferSize, nDefaultTimeOut, lpSecurityAttributes);
        }

        public int ConnectNamedPipe(SafeFileHandle hNamedPipe, IntPtr lpOverlapped)
        {
            return Win32Dll.ConnectNamedPipe(hNamedPipe, lpOverlapped);
        }

        /// <summary>
        /// On success, securityDescriptor points to native memory that the caller has to release.
        /// </summary>
        public bool ConvertStringSecurityDescriptorToSecurityDescriptor(string stringSecurityDescriptor, uint stringSDRevision, out IntPtr securityDescriptor, out nuint securityDescriptorSize)
        {
            return Win32Dll.ConvertStringSecurityDescriptorToSecurityDescriptor(stringSecurityDescriptor, stringSDRevision, out securityDescriptor, out securityDescriptorSize);
        }

        /// <summary>
        /// Pairs with NetGetAadJoinInformation: its buffer is released here, while
        /// NetGetJoinInformation buffers go to NetApiBufferFree.
        /// </summary>
        public void NetFreeAadJoinInformation(IntPtr pJoinInfo)
        {
            Win32Dll.NetFreeAadJoinInformation(pJoinInfo);
        }

        /// <summary>
        /// Returns 0 on success, and NetApi32 reads ppJoinInfo only in that case.
        /// </summary>
        public int NetGetAadJoinInformation(string pcszTenantId, out IntPtr ppJoinInfo)
        {
            return Win32Dll.NetGetAadJoinInformation(pcszTenantId, out ppJoinInfo);
        }

        public int NetGetJoinInformation(string server, out IntPtr domain, out NetJoinStatus status)
        {
            return Win32Dll.NetGetJoinInformation(server, out domain, out status);
        }

        public int NetApiBufferFree(IntPtr buffer)
        {
            return Win32Dll.NetApiBufferFree(buffer);
        }

        /// <summary>
        /// lpnSize goes in as the buffer capacity in characters and comes back updated by the API.
        /// </summary>
        public bool GetComputerNameEx(ComputerNameFormat NameType, StringBuilder lpBuffer, ref uint lpnSize)
        {
            return Win32Dll.GetComputerNameEx(NameType, lpBuffer, ref lpnSize);
        }

        /// <summary>
        /// Returns the last error the interop layer saved for the latest call declared with SetLastError.
        /// </summary>
        public uint GetLastError()
        {
            return Win32Dll.GetLastError();
        }
    }
}
