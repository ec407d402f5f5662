/*
 * Names the computer-name forms that IWin32Api.GetComputerNameEx accepts as its NameType argument.
 */
namespace Obvilix.PrivilegeManager.Agent.CredentialProvider.Win32Api.Enums
{
    // https://docs.microsoft.com/en-us/windows/win32/api/minwinbase/ne-minwinbase-computer_name_format
    public enum ComputerNameFormat
    {
        /// <summary>
        /// Values run from zero in declaration order, so reordering members changes each one's
        /// number.
        /// </summary>
        ComputerNameNetBIOS,
        ComputerNameDnsHostname,
        ComputerNameDnsDomain,
        ComputerNameDnsFullyQualified,
        ComputerNamePhysicalNetBIOS,
        ComputerNamePhysicalDnsHostname,
        ComputerNamePhysicalDnsDomain,
        ComputerNamePhysicalDnsFullyQualified,
    }
}
