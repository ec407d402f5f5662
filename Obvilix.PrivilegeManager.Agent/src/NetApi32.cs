/*
 * Works out the domain name this computer reports to the Agent Gateway. GetComputerDomainName
 * tries three sources in order: the Azure AD tenant ID when the device is AAD joined, then the
 * on-premises domain from NetGetJoinInformation, optionally replaced by its DNS form, and finally
 * the machine name as the fallback. Every native call goes through IWin32Api and IMarshal, and
 * native buffers are freed after they are read.
 */
using System;
using System.Text;
using JetBrains.Annotations;
using Microsoft.Extensions.Logging;
using Obvilix.PrivilegeManager.Agent.CredentialProvider.Win32Api.Enums;
using Obvilix.PrivilegeManager.Shared.Functions.Services;

namespace Obvilix.PrivilegeManager.Agent
{
    internal class NetApi32 : INetApi32
    {
        private readonly Obvilix.PrivilegeManager.Shared.Functions.Services.IEnvironment _environment;
        private readonly IMarshal _marshal;
        private readonly IWin32Api _win32api;
        private readonly ILogger _logger;

        public NetApi32(IEnvironment environment, IMarshal marshal, IWin32Api win32api, [NotNull] ILogger<NetApi32> logger)
        {
            _environment = environment;
            _marshal = marshal;
            _win32api = win32api;
            _logger = logger;
        }
        
        /// <inheritdoc />
        public string GetComputerDomainName(bool forceHybridToAAD, bool returnDNSNameForAD)
        {
            var aadDomain = GetAzureAadDomain(forceHybridToAAD);
            if (aadDomain != null)
            {
                return aadDomain;
            }

            var domain = GetOnPremDomainName(returnDNSNameForAD);
            if (domain != null)
            {
                return domain;
            }

            return _environment.MachineName;
        }

        /// <summary>
        /// Returns null, so the caller falls through to the on-premises domain, when there is no
        /// AAD device ID, when the device is hybrid joined and forceHybridToAAD is false, or when
        /// any call throws.
        /// </summary>
        private string GetAzureAadDomain(bool forceHybridToAAD)
        {
            try
            {
                var joinInfo = GetAzureAadJoinInfo();
                if (string.IsNullOrEmpty(joinInfo.DeviceId))
                {
                    return null;
                }

                if (!forceHybridToAAD)
                {
                    try
                    {
                        // A device that has an AAD device ID and is also joined to an on-premises
                        // domain is hybrid joined.
                        if (NetGetJoinInformation() == NetJoinStatus.NetSetupDomainName)
                        {
                            return null; // Do not treat hybrid joined devices as AAD joined by default
                        }
                    }
                    catch
                    {
                        // Ignore - NetGetJoinInformation() was replaced in Win10 v1709 by NetGetAadJoinInformation()
                        // and may not be available with higher versions of Windows
                    }
                }

                return joinInfo.TenantId;
            }
            catch (Exception e)
            {
                _logger.LogError(e, e.Message);
                return null;
            }
        }

        internal Win32Dll.DSREG_JOIN_INFO GetAzureAadJoinInfo()
        {
            // A nonzero result leaves pJoinInfo unread and yields a default struct whose DeviceId
            // is null, which GetAzureAadDomain treats as not joined.
            if (_win32api.NetGetAadJoinInformation(null, out var pJoinInfo) == 0)
            {
                // The struct is read into managed fields before NetFreeAadJoinInformation releases
                // the native buffer; swapping these two lines would read freed memory.
                var joinInfo = _marshal.PtrToStructure<Win32Dll.DSREG_JOIN_INFO>(pJoinInfo);
                _win32api.NetFreeAadJoinInformation(pJoinInfo);
                return joinInfo;
            }

            return default(Win32Dll.DSREG_JOIN_INFO);
        }

        /// <summary>
        /// On Windows, returns the DNS domain from GetComputerNameEx; when that call fails, or off
        /// Windows, the name passed in is returned unchanged.
        /// </summary>
        internal string GetDomainName(string domain)
        {
            if (_environment.IsWindows)
            {
                // Get fully qualified domain name with hostname included.
                // https://docs.microsoft.com/en-us/windows/win32/api/sysinfoapi/ne-sysinfoapi-computer_name_format

                StringBuilder stringBuilder = new StringBuilder(260);
                // bufferLength is counted in characters, matches the StringBuilder capacity, and
                // is updated by the API through ref.
                uint bufferLength = 260;
                if (_win32api.GetComputerNameEx(ComputerNameFormat.ComputerNameDnsDomain, stringBuilder, ref bufferLength))
                {
                    return stringBuilder.ToString();
                }

                uint lastWin32Error = _win32api.GetLastError();
                _logger.LogError("Failed to get computer name. Error code: {error}", lastWin32Error);
            }

            return domain;
        }
        
        /// <summary>
        /// Only status is used here. The return code is not checked, and exceptions reach the
        /// caller, which is GetAzureAadDomain's empty catch.
        /// </summary>
        internal NetJoinStatus NetGetJoinInformation()
        {
            IntPtr pJoinInfo = IntPtr.Zero;
            NetJoinStatus status = NetJoinStatus.NetSetupUnknownStatus;

            try
            {
                _win32api.NetGetJoinInformation(null, out pJoinInfo, out status);
            }
            finally
            {
                if (pJoinInfo != IntPtr.Zero)
                {
                    _win32api.NetApiBufferFree(pJoinInfo);
                }
            }

            return status;
        }

        internal string GetOnPremDomainName(bool returnDNSName)
        {
            IntPtr pJoinInfo = IntPtr.Zero;
            NetJoinStatus status = NetJoinStatus.NetSetupUnknownStatus;

            try
            {
                // Both a zero result and a domain join status are required; a workgroup join also
                // returns a name, which this skips and so yields null.
                if (_win32api.NetGetJoinInformation(null, out pJoinInfo, out status) == 0 && status == NetJoinStatus.NetSetupDomainName)
                {
                    // The string is read before the finally block frees pJoinInfo.
                    string domain = _marshal.PtrToStringAuto(pJoinInfo);
                    if (returnDNSName)
                    {
                        domain = GetDomainName(domain);
                    }
                    return domain;
                }
            }
            finally
            {
                if (pJoinInfo != IntPtr.Zero)
                {
                    _win32api.NetApiBufferFree(pJoinInfo);
                }
            }

            return null;
        }
    }
}
