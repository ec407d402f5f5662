/*
 * Managed local user account with validation attributes for name, login name, description and
 * password type, tied to an agent. It serves as the Odyssey IMember that UserRule exposes. It also
 * provides a lookup identifier, a shallow copy and a readable summary.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Obvilix.Odyssey.Dto.ActiveDirectory;
using Obvilix.PrivilegeManager.Dto.Enums;

namespace Obvilix.PrivilegeManager.Dto
{
    public class LocalUser : ICloneable, Obvilix.Odyssey.Dto.ActiveDirectory.IMember
    {
        public LocalUser() { }

        public int? Id { get; set; }
        [Required]
        public string Name { get; set; }
        /// <summary>
        /// May be null, in which case ActiveDirectoryIdentifier and ToString fall back.
        /// </summary>
        public SID SID { get; set; }
        [Required]
        public string LoginName { get; set; }
        [Required]
        public string Description { get; set; }
        public long Timestamp { get; set; }
        public bool RegeneratePassword { get; set; }
        [EnumDataType(typeof(PasswordType), ErrorMessage = "Password type is required")]
        public PasswordType PasswordType { get; set; } = PasswordType.Temporary;
        public long AgentId { get; set; }
        public AgentDetail AgentDetail { get; set; }

        /// <summary>
        /// Excluded from JSON. It uses the SID value when present, otherwise LoginName. For
        /// example, SID null and LoginName "adm" yields "adm".
        /// </summary>
        [JsonIgnore]
        public string ActiveDirectoryIdentifier => SID?.Value ?? LoginName;

        /// <summary>
        /// MemberwiseClone is shallow, so the copy shares the same SID and AgentDetail objects.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// With Id 5, Name "Adm", LoginName "adm" and SID null, this gives "#5 Adm (adm / No SID)".
        /// A null Id leaves just "#".
        /// </summary>
        public override string ToString()
        {
            return $"#{Id} {Name} ({LoginName} / {SID?.Value ?? "No SID"})";
        }
    }
}
