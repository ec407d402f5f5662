/*
 * Describes one alert record as a flat data contract of optional values that a
 * DataContractSerializer can read and write, with each member also carrying an
 * ObvilixClassProperty tag of the same name. Every property is a nullable value type or a string,
 * and every member is declared IsRequired = false and EmitDefaultValue = false. A field missing
 * from the input therefore stays null, and a null field is left out of the output. The class holds
 * no logic: nothing validates, converts or links the values, so whatever the source supplies is
 * kept exactly as given.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Tools;
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// The contract name is the literal string SMS_Alert, so renaming the C# class does not change
    /// the element name on the wire, while editing this string breaks round trips with data already
    /// written under the old name. Implementing IObvilixPluginResult lets an instance be returned
    /// wherever that interface is expected.
    /// </summary>
    [DataContract(Name = "SMS_Alert")]
    public class SMS_Alert : IObvilixPluginResult
    {
        #region SMS_Alert Properties
        /// <summary>
        /// AlertState is a nullable uint. Null means the value was not supplied and is omitted on
        /// output, but 0 is a real value and is still written, because EmitDefaultValue compares
        /// against null for a nullable type. The same null-versus-zero rule holds for every
        /// numeric, bool and DateTime member below.
        /// </summary>
        [ObvilixClassProperty("AlertState", isKey: false)]
        [DataMember(Name = "AlertState", IsRequired = false, EmitDefaultValue = false)]
        public uint? AlertState { get; set; }

        [ObvilixClassProperty("ClosedBy", isKey: false)]
        [DataMember(Name = "ClosedBy", IsRequired = false, EmitDefaultValue = false)]
        public string ClosedBy { get; set; }

        [ObvilixClassProperty("Comments", isKey: false)]
        [DataMember(Name = "Comments", IsRequired = false, EmitDefaultValue = false)]
        public string Comments { get; set; }

        [ObvilixClassProperty("DateAlertStateModified", isKey: false)]
        [DataMember(Name = "DateAlertStateModified", IsRequired = false, EmitDefaultValue = false)]
        public DateTime? DateAlertStateModified { get; set; }

        [ObvilixClassProperty("DateCreated", isKey: false)]
        [DataMember(Name = "DateCreated", IsRequired = false, EmitDefaultValue = false)]
        public DateTime? DateCreated { get; set; }

        [ObvilixClassProperty("DateFirstActivated", isKey: false)]
        [DataMember(Name = "DateFirstActivated", IsRequired = false, EmitDefaultValue = false)]
        public DateTime? DateFirstActivated { get; set; }

        [ObvilixClassProperty("DateLastModified", isKey: false)]
        [DataMember(Name = "DateLastModified", IsRequired = false, EmitDefaultValue = false)]
        public DateTime? DateLastModified { get; set; }

        [ObvilixClassProperty("Deletable", isKey: false)]
        [DataMember(Name = "Deletable", IsRequired = false, EmitDefaultValue = false)]
        public bool? Deletable { get; set; }

        [ObvilixClassProperty("Enabled", isKey: false)]
        [DataMember(Name = "Enabled", IsRequired = false, EmitDefaultValue = false)]
        public bool? Enabled { get; set; }

        [ObvilixClassProperty("FeatureArea", isKey: false)]
        [DataMember(Name = "FeatureArea", IsRequired = false, EmitDefaultValue = false)]
        public uint? FeatureArea { get; set; }

        [ObvilixClassProperty("FeatureGroup", isKey: false)]
        [DataMember(Name = "FeatureGroup", IsRequired = false, EmitDefaultValue = false)]
        public uint? FeatureGroup { get; set; }

        /// <summary>
        /// ID is tagged isKey: false like every other property of this class, so no member here is
        /// marked as the key.
        /// </summary>
        [ObvilixClassProperty("ID", isKey: false)]
        [DataMember(Name = "ID", IsRequired = false, EmitDefaultValue = false)]
        public uint? ID { get; set; }

        /// <summary>
        /// The three InstanceNameParam strings are separate members. Nothing here joins or orders
        /// them, and each one is omitted on its own when null.
        /// </summary>
        [ObvilixClassProperty("InstanceNameParam1", isKey: false)]
        [DataMember(Name = "InstanceNameParam1", IsRequired = false, EmitDefaultValue = false)]
        public string InstanceNameParam1 { get; set; }

        [ObvilixClassProperty("InstanceNameParam2", isKey: false)]
        [DataMember(Name = "InstanceNameParam2", IsRequired = false, EmitDefaultValue = false)]
        public string InstanceNameParam2 { get; set; }

        [ObvilixClassProperty("InstanceNameParam3", isKey: false)]
        [DataMember(Name = "InstanceNameParam3", IsRequired = false, EmitDefaultValue = false)]
        public string InstanceNameParam3 { get; set; }

        [ObvilixClassProperty("IsIgnored", isKey: false)]
        [DataMember(Name = "IsIgnored", IsRequired = false, EmitDefaultValue = false)]
        public bool? IsIgnored { get; set; }

        [ObvilixClassProperty("LastModifiedBy", isKey: false)]
        [DataMember(Name = "LastModifiedBy", IsRequired = false, EmitDefaultValue = false)]
        public string LastModifiedBy { get; set; }

        [ObvilixClassProperty("MonitoredByScom", isKey: false)]
        [DataMember(Name = "MonitoredByScom", IsRequired = false, EmitDefaultValue = false)]
        public bool? MonitoredByScom { get; set; }

        [ObvilixClassProperty("Name", isKey: false)]
        [DataMember(Name = "Name", IsRequired = false, EmitDefaultValue = false)]
        public string Name { get; set; }

        [ObvilixClassProperty("NumberOfSubscription", isKey: false)]
        [DataMember(Name = "NumberOfSubscription", IsRequired = false, EmitDefaultValue = false)]
        public uint? NumberOfSubscription { get; set; }

        [ObvilixClassProperty("ObjectTypeID", isKey: false)]
        [DataMember(Name = "ObjectTypeID", IsRequired = false, EmitDefaultValue = false)]
        public uint? ObjectTypeID { get; set; }

        [ObvilixClassProperty("OccurrenceCount", isKey: false)]
        [DataMember(Name = "OccurrenceCount", IsRequired = false, EmitDefaultValue = false)]
        public uint? OccurrenceCount { get; set; }

        /// <summary>
        /// ParameterValues is a single string kept verbatim; this class does no parsing or
        /// splitting of it.
        /// </summary>
        [ObvilixClassProperty("ParameterValues", isKey: false)]
        [DataMember(Name = "ParameterValues", IsRequired = false, EmitDefaultValue = false)]
        public string ParameterValues { get; set; }

        [ObvilixClassProperty("RootCauseMessage", isKey: false)]
        [DataMember(Name = "RootCauseMessage", IsRequired = false, EmitDefaultValue = false)]
        public string RootCauseMessage { get; set; }

        /// <summary>
        /// RuleState is the only signed integer in this class, so unlike the uint members it can
        /// hold negative values. Changing it to uint would make deserializing a negative input
        /// fail.
        /// </summary>
        [ObvilixClassProperty("RuleState", isKey: false)]
        [DataMember(Name = "RuleState", IsRequired = false, EmitDefaultValue = false)]
        public int? RuleState { get; set; }

        [ObvilixClassProperty("Severity", isKey: false)]
        [DataMember(Name = "Severity", IsRequired = false, EmitDefaultValue = false)]
        public uint? Severity { get; set; }

        /// <summary>
        /// SkipUntil is a nullable DateTime, so an unset value stays null rather than becoming
        /// DateTime.MinValue, which keeps "not supplied" distinct from a real date.
        /// </summary>
        [ObvilixClassProperty("SkipUntil", isKey: false)]
        [DataMember(Name = "SkipUntil", IsRequired = false, EmitDefaultValue = false)]
        public DateTime? SkipUntil { get; set; }

        [ObvilixClassProperty("SourceSiteCode", isKey: false)]
        [DataMember(Name = "SourceSiteCode", IsRequired = false, EmitDefaultValue = false)]
        public string SourceSiteCode { get; set; }

        [ObvilixClassProperty("TypeID", isKey: false)]
        [DataMember(Name = "TypeID", IsRequired = false, EmitDefaultValue = false)]
        public uint? TypeID { get; set; }

        [ObvilixClassProperty("TypeInstanceID", isKey: false)]
        [DataMember(Name = "TypeInstanceID", IsRequired = false, EmitDefaultValue = false)]
        public string TypeInstanceID { get; set; }

        #endregion SMS_Alert Properties
    }
}
