using System;
using System.Runtime.InteropServices;

namespace Obvilix.PInvoke
{
    /// <summary>
    /// netapi32.dll calls used by the agent (Obvilix.Core.Agent): the device's Azure AD (Entra ID) join state for its access token.
    /// </summary>
    public static partial class NetAPI32
    {
        private enum DSREG_JOIN_TYPE
        {
            DSREG_UNKNOWN_JOIN = 0,
            DSREG_DEVICE_JOIN = 1,
            DSREG_WORKPLACE_JOIN = 2
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct DSREG_JOIN_INFO
        {
            public DSREG_JOIN_TYPE joinType;
            public IntPtr pJoinCertificate;
            [MarshalAs(UnmanagedType.LPWStr)] public string pszDeviceId;
            [MarshalAs(UnmanagedType.LPWStr)] public string pszIdpDomain;
            [MarshalAs(UnmanagedType.LPWStr)] public string pszTenantId;
            [MarshalAs(UnmanagedType.LPWStr)] public string pszJoinUserEmail;
            [MarshalAs(UnmanagedType.LPWStr)] public string pszTenantDisplayName;
            [MarshalAs(UnmanagedType.LPWStr)] public string pszMdmEnrollmentUrl;
            [MarshalAs(UnmanagedType.LPWStr)] public string pszMdmTermsOfUseUrl;
            [MarshalAs(UnmanagedType.LPWStr)] public string pszMdmComplianceUrl;
            [MarshalAs(UnmanagedType.LPWStr)] public string pszUserSettingSyncUrl;
            public IntPtr pUserInfo;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct CERT_CONTEXT
        {
            public int dwCertEncodingType;
            public IntPtr pbCertEncoded;
            public int cbCertEncoded;
            public IntPtr pCertInfo;
            public IntPtr hCertStore;
        }

        [DllImport("netapi32.dll", CharSet = CharSet.Unicode)]
        private static extern int NetGetAadJoinInformation(string pcszTenantId, out IntPtr ppJoinInfo);

        [DllImport("netapi32.dll")]
        private static extern void NetFreeAadJoinInformation(IntPtr pJoinInfo);

        /// <summary>
        /// Reads the device's Azure AD join. With <paramref name="tenantId"/> true the first value is the tenant id,
        /// otherwise the thumbprint of the join certificate. False, with both values null, when the device is not
        /// joined or the call is not available (before Windows 10, or not on Windows).
        /// </summary>
        public static bool GetAzureAadJoinInfo(out string joinInfo, bool tenantId, out string deviceId)
        {
            joinInfo = null;
            deviceId = null;
            var pJoinInfo = IntPtr.Zero;
            try
            {
                if (NetGetAadJoinInformation(null, out pJoinInfo) != 0 || pJoinInfo == IntPtr.Zero)
                {
                    return false;
                }

                var info = (DSREG_JOIN_INFO)Marshal.PtrToStructure(pJoinInfo, typeof(DSREG_JOIN_INFO));
                deviceId = info.pszDeviceId;
                if (tenantId)
                {
                    joinInfo = info.pszTenantId;
                }
                else if (info.pJoinCertificate != IntPtr.Zero)
                {
                    var context = (CERT_CONTEXT)Marshal.PtrToStructure(info.pJoinCertificate, typeof(CERT_CONTEXT));
                    var encoded = new byte[context.cbCertEncoded];
                    Marshal.Copy(context.pbCertEncoded, encoded, 0, encoded.Length);
                    using (var certificate = new System.Security.Cryptography.X509Certificates.X509Certificate2(encoded))
                    {
                        joinInfo = certificate.Thumbprint;
                    }
                }

                return true;
            }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
            {
                return false;
            }
            finally
            {
                if (pJoinInfo != IntPtr.Zero)
                {
                    NetFreeAadJoinInformation(pJoinInfo);
                }
            }
        }
    }
}
