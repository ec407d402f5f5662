using System.Runtime.InteropServices;
using System.Text;

namespace Obvilix.PInvoke
{
    /// <summary>
    /// advapi32.dll calls used by the agent (Obvilix.Core.Agent) to find the machine account's SID.
    /// </summary>
    public static partial class AdvApi32
    {
        public enum SID_NAME_USE
        {
            SidTypeUser = 1,
            SidTypeGroup,
            SidTypeDomain,
            SidTypeAlias,
            SidTypeWellKnownGroup,
            SidTypeDeletedAccount,
            SidTypeInvalid,
            SidTypeUnknown,
            SidTypeComputer,
            SidTypeLabel,
            SidTypeLogonSession
        }

        /// <summary>
        /// Called first with a null Sid and ReferencedDomainName to learn the sizes (fails with
        /// ERROR_INSUFFICIENT_BUFFER), then with buffers of those sizes.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode, EntryPoint = "LookupAccountNameW")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool LookupAccountName(
            string lpSystemName,
            string lpAccountName,
            [MarshalAs(UnmanagedType.LPArray)] byte[] Sid,
            ref uint cbSid,
            StringBuilder ReferencedDomainName,
            ref uint cchReferencedDomainName,
            out SID_NAME_USE peUse);
    }
}
