/*
 * Join states that IWin32Api.NetGetJoinInformation returns through its status out parameter.
 */
namespace Obvilix.PrivilegeManager.Agent.CredentialProvider.Win32Api.Enums
{
    // https://docs.microsoft.com/en-us/windows/win32/api/lmjoin/ne-lmjoin-netsetup_join_status
    public enum NetJoinStatus
    {
        /// <summary>
        /// Declaration order sets the values, starting at zero.
        /// </summary>
        NetSetupUnknownStatus,
        NetSetupUnjoined,
        NetSetupWorkgroupName,
        NetSetupDomainName
    }
}
