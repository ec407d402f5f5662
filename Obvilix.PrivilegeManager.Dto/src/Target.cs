/*
 * Target within a TargetGroup, naming a kind and an optional object id, with a tombstone date and
 * a shallow clone.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Obvilix.PrivilegeManager.Dto.Enums;

namespace Obvilix.PrivilegeManager.Dto
{
    public class Target : ICloneable
    {
        public Target() { }

        public int Id { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// A new target defaults to AllDevices, which needs no ObjectId.
        /// </summary>
        [Required]
        public TargetType TargetType { get; set; } = TargetType.AllDevices;

        public string ObjectId { get; set; }

        /// <summary>
        /// A null value means the target has no tombstone date set.
        /// </summary>
        public DateTime? Tombstoned { get; set; }

        public int TargetGroupId { get; set; }
        
        public TargetGroup TargetGroup { get; set; }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
