/*
 * Group member entry in an agent report, serialized as "Member". It prints name and SID, with "No
 * SID" when the SID is null.
 */
using System.Runtime.Serialization;

namespace Obvilix.PrivilegeManager.Dto
{
    [DataContract(Name = "Member")]
    public class ReportGroupMember : IPrincipal
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string SID { get; set; }

        public override string ToString()
        {
            return $"{Name} ({SID ?? "No SID"})";
        }
    }
}
