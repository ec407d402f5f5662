using System.Runtime.InteropServices;
using System.Text;

namespace Obvilix.PInvoke
{
    /// <summary>
    /// kernel32.dll calls used by the agent (Obvilix.Core.Agent) to name the machine in its access token.
    /// </summary>
    public static partial class Kernel32
    {
        public enum COMPUTER_NAME_FORMAT
        {
            ComputerNameNetBIOS,
            ComputerNameDnsHostname,
            ComputerNameDnsDomain,
            ComputerNameDnsFullyQualified,
            ComputerNamePhysicalNetBIOS,
            ComputerNamePhysicalDnsHostname,
            ComputerNamePhysicalDnsDomain,
            ComputerNamePhysicalDnsFullyQualified,
            ComputerNameMax
        }

        /// <summary>
        /// Writes the requested name into lpBuffer; on input nSize is the buffer's capacity in characters, on output
        /// the length written (or the size needed, when the call fails with ERROR_MORE_DATA).
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode, EntryPoint = "GetComputerNameExW")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GetComputerNameEx(COMPUTER_NAME_FORMAT NameType, StringBuilder lpBuffer, ref uint lpnSize);
    }
}
