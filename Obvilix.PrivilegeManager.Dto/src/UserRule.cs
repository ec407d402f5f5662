/*
 * Assigns a LocalUser with a password type to a TargetGroup, active by default. It exposes the
 * user through the Odyssey IMember interface, and its clone is shallow.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Obvilix.Odyssey.Dto.ActiveDirectory;
using Obvilix.PrivilegeManager.Dto.Enums;

namespace Obvilix.PrivilegeManager.Dto
{
    public class UserRule : ICloneable
    {
        public UserRule() { }

        public long Id { get; set; }

        [Required(ErrorMessage = "Target group is required")]
        public TargetGroup TargetGroup { get; set; }
        public int TargetGroupId { get; set; }
        [Required(ErrorMessage = "User is required")]
        public LocalUser LocalUser { get; set; }
        public int LocalUserId { get; set; }

        /// <summary>
        /// The setter uses "as", so assigning any IMember that is not a LocalUser sets LocalUser to
        /// null.
        /// </summary>
        public Obvilix.Odyssey.Dto.ActiveDirectory.IMember Member { get=> LocalUser; set =>LocalUser = value as LocalUser; }

        [EnumDataType(typeof(PasswordType), ErrorMessage = "Password type is required")]
        public PasswordType PasswordType { get; set; } = PasswordType.Temporary;
        /// <summary>
        /// A non-nullable bool is never null, so Required accepts both true and false.
        /// </summary>
        [Required]
        public bool IsActive { get; set; } = true;

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
