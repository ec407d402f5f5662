using System;
using Microsoft.Win32.SafeHandles;
using Obvilix.PrivilegeManager.Agent.CredentialProvider.Win32Api.Enums;

namespace Obvilix.PrivilegeManager.Agent
{
    /// <summary>
    /// Win32Api wrapper
    /// </summary>
    public interface IWin32Api
    {
        /// <summary>
        /// Creates a new thread bound named pipe using the supplied security attributes
        /// </summary>
        /// <param name="pipeName">Name of the pipe.</param>
        /// <param name="dwOpenMode">The dw open mode.</param>
        /// <param name="dwPipeMode">The dw pipe mode.</param>
        /// <param name="nMaxInstances">The n maximum instances.</param>
        /// <param name="nOutBufferSize">Size of the n out buffer.</param>
        /// <param name="nInBufferSize">Size of the n in buffer.</param>
        /// <param name="nDefaultTimeOut">The n default time out.</param>
        /// <param name="lpSecurityAttributes">The securityattributes.</param>
        /// <returns>A handle to the client if created successfuly, otherwise null</returns>
        SafeFileHandle CreateNamedPipe(string pipeName, uint dwOpenMode, uint dwPipeMode, uint nMaxInstances, uint nOutBufferSize, uint nInBufferSize, uint nDefaultTimeOut, IntPtr lpSecurityAttributes);

        /// <summary>
        /// Connects the named pipe.
        /// </summary>
        /// <param name="hNamedPipe">The h named pipe.</param>
        /// <param name="lpOverlapped">The lp overlapped.</param>
        /// <returns>The result of ConnectNamedPipe</returns>
        int ConnectNamedPipe(SafeFileHandle hNamedPipe, IntPtr lpOverlapped);

        /// <summary>
        /// Converts the string security descriptor to security descriptor.
        /// </summary>
        /// <param name="stringSecurityDescriptor">The string security descriptor.</param>
        /// <param name="stringSDRevision">The string sd revision.</param>
        /// <param name="securityDescriptor">The security descriptor.</param>
        /// <param name="securityDescriptorSize">Size of the security descriptor.</param>
        /// <returns>true if successful, otherwise false</returns>
        bool ConvertStringSecurityDescriptorToSecurityDescriptor(string stringSecurityDescriptor, uint stringSDRevision, out nint securityDescriptor, out nuint securityDescriptorSize);

        /// <summary>
        /// Nets the free aad join information.
        /// </summary>
        /// <param name="pJoinInfo">The p join information.</param>
        void NetFreeAadJoinInformation(nint pJoinInfo);

        /// <summary>
        /// Nets the get aad join information.
        /// </summary>
        /// <param name="pcszTenantId">The PCSZ tenant identifier.</param>
        /// <param name="ppJoinInfo">The pp join information.</param>
        /// <returns>The result of the call. Not yet pursued</returns>
        int NetGetAadJoinInformation(string pcszTenantId, out nint ppJoinInfo);

        /// <summary>
        /// Nets the API buffer free.
        /// </summary>
        /// <param name="buffer">The buffer.</param>
        /// <returns>The result of NetApiBufferFree</returns>
        int NetApiBufferFree(nint buffer);

        /// <summary>
        /// Nets the get join information.
        /// </summary>
        /// <param name="server">The server.</param>
        /// <param name="domain">The domain.</param>
        /// <param name="status">The status.</param>
        /// <returns>The result of NetGetJoinInformation</returns>
        int NetGetJoinInformation(string server, out nint domain, out NetJoinStatus status);

        /// <summary>
        /// Gets the name of the computer ex.
        /// </summary>
        /// <param name="NameType">Type of the name.</param>
        /// <param name="lpBuffer">The lp buffer.</param>
        /// <param name="lpnSize">Size of the LPN.</param>
        /// <returns>true if successful, otherwise false</returns>
        bool GetComputerNameEx(Obvilix.PrivilegeManager.Agent.CredentialProvider.Win32Api.Enums.ComputerNameFormat NameType, System.Text.StringBuilder lpBuffer, ref uint lpnSize);

        /// <summary>
        /// Gets the last error.
        /// </summary>
        /// <returns>The result of GetLastError</returns>
        uint GetLastError();
    }
}
