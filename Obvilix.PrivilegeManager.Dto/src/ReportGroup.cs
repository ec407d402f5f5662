/*
 * Local group in an agent report, serialized as "Group", with its name, SID and optional member
 * list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.PrivilegeManager.Dto
{
    [DataContract(Name = "Group")]
    public class ReportGroup : IPrincipal
    {
        /// <summary>
        /// With EmitDefaultValue false, a null list is left out of the serialized output.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public List<ReportGroupMember> Members { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string SID { get; set; }

        public override string ToString()
        {
            // With Name "Admins", SID null and Members null, this gives "Admins (No SID) [0]".
            return $"{Name} ({SID ?? "No SID"}) [{Members?.Count ?? 0}]";
        }
    }
}
