/*
 * Self-service rule deciding who may request rights and where. UserType picks everyone or a domain
 * user or group, in which case ServiceConnection is required. TargetType picks a TargetGroup,
 * which is then required, or the user's primary devices. Deny, IsActive, MemberName and ObjectId
 * complete the rule. RequireIf applies these conditional checks during validation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Obvilix.Odyssey.Attributes;
using Obvilix.Odyssey.Dto.ActiveDirectory;
using Obvilix.PrivilegeManager.Dto.Enums;

namespace Obvilix.PrivilegeManager.Dto
{
    /// <summary>
    /// With no explicit values, TargetGroup is 0 and UserPrimaryDevices is 1.
    /// </summary>
    public enum SelfServiceRuleTargetType
    {
        [Core.Attributes.DisplayName("Target group")]
        TargetGroup,
        [Core.Attributes.DisplayName("User's primary devices")]
        UserPrimaryDevices
    }
    public class SelfServiceRule : ICloneable
    {
        public SelfServiceRule() { }

        public long Id { get; set; }

        [EnumDataType(typeof(SelfServiceUserType), ErrorMessage = "Select user type")]
        public SelfServiceUserType UserType { get; set; } = SelfServiceUserType.Everyone;

        /// <summary>
        /// AD user or AD group service connection when using <see cref="SelfServiceUserType.DomainUserOrGroup"/> type, otherwise null
        /// </summary>
        [RequireIf(nameof(UserType), SelfServiceUserType.DomainUserOrGroup, ErrorMessage = "Service connection is required because user type is Domain user or group")]
        public ADObject ServiceConnection { get; set; }

        public bool Deny { get; set; }

        public int? TargetGroupId { get; set; }
        [RequireIf(nameof(TargetType), SelfServiceRuleTargetType.TargetGroup, ErrorMessage = "Target group is required")]
        public TargetGroup TargetGroup { get; set; }
        /// <summary>
        /// This has no initializer, so a new rule defaults to TargetGroup, which makes TargetGroup
        /// required under validation.
        /// </summary>
        [EnumDataType(typeof(SelfServiceRuleTargetType))]
        public SelfServiceRuleTargetType TargetType { get; set; }
        public string MemberName { get; set; }

        public string ObjectId { get; set; }
        public bool IsActive { get; set; }

        /// <summary>
        /// The copy is shallow, so ServiceConnection and TargetGroup are shared with the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
