using System.Runtime.Serialization;

namespace Obvilix.PrivilegeManager.Dto
{
    /// <summary>
    /// Local user in an agent report, serialized as "User", with a disabled flag and an optional
    /// password.
    /// </summary>
    [DataContract(Name = "User")]
    public class ReportUser : IPrincipal
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string SID { get; set; }
        [DataMember]
        public bool Disabled { get; set; }
        /// <summary>
        /// A null password is omitted from the serialized output.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Password { get; set; }

        public override string ToString()
        {
            // ToString never prints the password itself. For example, a disabled "guest" with a
            // null SID and empty password gives "[x] guest (No SID) [pwd not set]".
            return (Disabled ? "[x] " : "") + $"{Name} ({SID ?? "No SID"}) [pwd {(string.IsNullOrEmpty(Password) ? "not set" : "set")}]";
        }
    }
}
