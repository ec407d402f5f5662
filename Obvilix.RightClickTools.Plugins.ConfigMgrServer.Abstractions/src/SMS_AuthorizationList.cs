/*
 * Describes an authorization-list record by extending SMS_ConfigurationItemLatestBaseClass with
 * its own optional data members, each tagged by ObvilixClassProperty under the same name as its
 * DataMember. All added members are IsRequired = false and EmitDefaultValue = false. Nulls are
 * therefore skipped on output, while zeros and false are written. The compliance counts and the
 * percentage are stored side by side, and nothing here derives one from another.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Tools;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Serialized data for this type is matched on the contract name SMS_AuthorizationList. The
    /// members below add to those inherited from SMS_ConfigurationItemLatestBaseClass, and the
    /// class also implements IObvilixPluginResult directly.
    /// </summary>
    [DataContract(Name = "SMS_AuthorizationList")]
    public class SMS_AuthorizationList : SMS_ConfigurationItemLatestBaseClass, IObvilixPluginResult
    {
        #region SMS_AuthorizationList Properties

        [ObvilixClassProperty("AssociatedAutoRuleID", isKey: false)]
        [DataMember(Name = "AssociatedAutoRuleID", IsRequired = false, EmitDefaultValue = false)]
        public uint? AssociatedAutoRuleID { get; set; }

        [ObvilixClassProperty("ContainsExpiredUpdates", isKey: false)]
        [DataMember(Name = "ContainsExpiredUpdates", IsRequired = false, EmitDefaultValue = false)]
        public bool? ContainsExpiredUpdates { get; set; }

        [ObvilixClassProperty("ContainsSupersededUpdates", isKey: false)]
        [DataMember(Name = "ContainsSupersededUpdates", IsRequired = false, EmitDefaultValue = false)]
        public bool? ContainsSupersededUpdates { get; set; }

        [ObvilixClassProperty("IsDeployed", isKey: false)]
        [DataMember(Name = "IsDeployed", IsRequired = false, EmitDefaultValue = false)]
        public bool? IsDeployed { get; set; }

        [ObvilixClassProperty("IsProvisioned", isKey: false)]
        [DataMember(Name = "IsProvisioned", IsRequired = false, EmitDefaultValue = false)]
        public bool? IsProvisioned { get; set; }

        [ObvilixClassProperty("LastStatusTime", isKey: false)]
        [DataMember(Name = "LastStatusTime", IsRequired = false, EmitDefaultValue = false)]
        public DateTime? LastStatusTime { get; set; }

        [ObvilixClassProperty("NumberOfCollectionsDeployed", isKey: false)]
        [DataMember(Name = "NumberOfCollectionsDeployed", IsRequired = false, EmitDefaultValue = false)]
        public uint? NumberOfCollectionsDeployed { get; set; }

        [ObvilixClassProperty("NumCompliant", isKey: false)]
        [DataMember(Name = "NumCompliant", IsRequired = false, EmitDefaultValue = false)]
        public uint? NumCompliant { get; set; }

        [ObvilixClassProperty("NumNonCompliant", isKey: false)]
        [DataMember(Name = "NumNonCompliant", IsRequired = false, EmitDefaultValue = false)]
        public uint? NumNonCompliant { get; set; }

        [ObvilixClassProperty("NumTotal", isKey: false)]
        [DataMember(Name = "NumTotal", IsRequired = false, EmitDefaultValue = false)]
        public uint? NumTotal { get; set; }

        [ObvilixClassProperty("NumUnknown", isKey: false)]
        [DataMember(Name = "NumUnknown", IsRequired = false, EmitDefaultValue = false)]
        public uint? NumUnknown { get; set; }

        /// <summary>
        /// PercentCompliant is a stored uint?, not computed from NumCompliant and NumTotal. For
        /// example, NumCompliant 3 with NumTotal 4 does not set it to 75, so the values can
        /// disagree if the source sends them that way.
        /// </summary>
        [ObvilixClassProperty("PercentCompliant", isKey: false)]
        [DataMember(Name = "PercentCompliant", IsRequired = false, EmitDefaultValue = false)]
        public uint? PercentCompliant { get; set; }

        /// <summary>
        /// Updates is a List&lt;uint&gt; whose EmbeddedType is typeof(uint), matching its element
        /// type. A null list is omitted on output, while an empty one is still written.
        /// </summary>
        [ObvilixClassProperty("Updates", isKey: false, EmbeddedType = typeof(uint))]
        [DataMember(Name = "Updates", IsRequired = false, EmitDefaultValue = false)]
        public List<uint> Updates { get; set; }
        #endregion SMS_AuthorizationList Properties
    }
}
