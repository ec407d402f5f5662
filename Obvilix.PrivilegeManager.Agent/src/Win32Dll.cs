/*
 * Declares the native Windows functions used for the named pipe server, for reading Azure AD and
 * on-premises domain join state, and for the computer's DNS domain. It also holds the pipe
 * constants and the DSREG_JOIN_INFO layout. Each declaration sets SetLastError, so GetLastError
 * here reports the error from the most recent such call on the same thread.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32.SafeHandles;
using Obvilix.PrivilegeManager.Agent.CredentialProvider.Win32Api.Enums;

namespace Obvilix.PrivilegeManager.Agent
{
    /// <summary>
    ///     Wrapper class for Win32 dll functions
    /// </summary>
    [ExcludeFromCodeCoverage]
    internal class Win32Dll
    {
        //pipe server
        internal const uint PIPE_ACCESS_DUPLEX = 0x00000003;
        /// <summary>
        /// FILE_FLAG_OVERLAPPED is combined with PIPE_ACCESS_DUPLEX in the dwOpenMode argument of
        /// CreateNamedPipe.
        /// </summary>
        internal const uint FILE_FLAG_OVERLAPPED = 0x40000000;
        /// <summary>
        /// PIPE_TYPE_MESSAGE and PIPE_REJECT_REMOTE_CLIENTS go into the dwPipeMode argument.
        /// </summary>
        internal const uint PIPE_TYPE_MESSAGE = 0x00000004;
        internal const uint PIPE_REJECT_REMOTE_CLIENTS = 0x00000008;
        internal const int BUFFER_SIZE = 4096;

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern SafeFileHandle CreateNamedPipe(
            string pipeName,
            uint dwOpenMode,
            uint dwPipeMode,
            uint nMaxInstances,
            uint nOutBufferSize,
            uint nInBufferSize,
            uint nDefaultTimeOut,
            IntPtr lpSecurityAttributes);

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern int ConnectNamedPipe(
            SafeFileHandle hNamedPipe,
            IntPtr lpOverlapped);

        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern bool ConvertStringSecurityDescriptorToSecurityDescriptor(
            string stringSecurityDescriptor,
            uint stringSDRevision,
            out IntPtr securityDescriptor,
            out nuint securityDescriptorSize);

        /// <summary>
        /// CharSet.Unicode marshals string arguments as UTF-16.
        /// </summary>
        [DllImport("netapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern void NetFreeAadJoinInformation(IntPtr pJoinInfo);

        [DllImport("netapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern int NetGetAadJoinInformation(
            string pcszTenantId,
            out IntPtr ppJoinInfo);

        /// <summary>
        /// On return, domain points to a name buffer that must be released with NetApiBufferFree.
        /// </summary>
        [DllImport("Netapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern int NetGetJoinInformation(string server, out IntPtr domain, out NetJoinStatus status);

        [DllImport("Netapi32.dll", SetLastError = true)]
        internal static extern int NetApiBufferFree(IntPtr buffer);

        /// <summary>
        /// CharSet.Auto resolves to the Unicode entry point on Windows NT-based systems, matching
        /// the UTF-16 StringBuilder buffer.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern bool GetComputerNameEx(ComputerNameFormat NameType, StringBuilder lpBuffer, ref uint lpnSize);

        /// <summary>
        /// Returns the last error saved by the interop layer for calls declared with SetLastError.
        /// </summary>
        internal static uint GetLastError() => (uint)System.Runtime.InteropServices.Marshal.GetLastWin32Error();

        /// <summary>
        /// The sequential layout with Unicode strings mirrors the native structure field for field;
        /// adding, removing or reordering fields would shift every later offset and corrupt what
        /// PtrToStructure reads.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct DSREG_JOIN_INFO
        {
            public int joinType;
            public IntPtr pJoinCertificate;
            [MarshalAs(UnmanagedType.LPWStr)] public string DeviceId;
            [MarshalAs(UnmanagedType.LPWStr)] public string IdpDomain;
            [MarshalAs(UnmanagedType.LPWStr)] public string TenantId;
            [MarshalAs(UnmanagedType.LPWStr)] public string JoinUserEmail;
            [MarshalAs(UnmanagedType.LPWStr)] public string TenantDisplayName;
            [MarshalAs(UnmanagedType.LPWStr)] public string MdmEnrollmentUrl;
            [MarshalAs(UnmanagedType.LPWStr)] public string MdmTermsOfUseUrl;
            [MarshalAs(UnmanagedType.LPWStr)] public string MdmComplianceUrl;
            [MarshalAs(UnmanagedType.LPWStr)] public string UserSettingSyncUrl;
            public IntPtr pUserInfo;
        }
    }
}
