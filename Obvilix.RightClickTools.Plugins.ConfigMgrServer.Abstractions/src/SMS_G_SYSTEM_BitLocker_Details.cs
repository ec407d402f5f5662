/*
 * Holds one volume's BitLocker inventory row as a plugin result. DataContractSerializer writes
 * only the DataMember properties, ordered alphabetically by name rather than by their place in the
 * source.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;

[DataContract]
public class SMS_G_SYSTEM_BitLocker_Details : IObvilixPluginResult
{
    [DataMember]
    public string ComputerName { get; set; }

    [DataMember]
    public string FullDomainName { get; set; }

    [DataMember]
    public string BitlockerPersistentVolumeId { get; set; }

    /// <summary>
    /// Compliant, ConversionStatus, EncryptionMethod and ProtectionStatus are non-nullable enums.
    /// An unset one serializes as the enum's zero member instead of staying empty.
    /// </summary>
    [DataMember]
    public BitlockerCompliance Compliant { get; set; }

    [DataMember]
    public ConversionStates ConversionStatus { get; set; }

    [DataMember]
    public string DeviceId { get; set; }

    [DataMember]
    public string DriveLetter { get; set; }

    [DataMember]
    public EncryptionMethods EncryptionMethod { get; set; }

    [DataMember]
    public DateTime? EnforcePolicyDate { get; set; }

    [DataMember]
    public uint? GroupId { get; set; }

    [DataMember]
    public bool? IsAutoUnlockEnabled { get; set; }

    /// <summary>
    /// Both lists stay null until assigned, so readers must handle null as well as an empty list.
    /// </summary>
    [DataMember]
    public List<KeyProtectorTypes> KeyProtectorTypes { get; set; }

    [DataMember]
    public string MbamPersistentVolumeId { get; set; }

    [DataMember]
    public uint? MbamVolumeType { get; set; }

    [DataMember]
    public DateTime? NoncomplianceDetectedDate { get; set; }

    [DataMember]
    public ProtectionStates ProtectionStatus { get; set; }

    [DataMember]
    public List<NonComplianceReason> ReasonsForNonCompliance { get; set; }

    [DataMember]
    public uint? ResourceID { get; set; }

    [DataMember]
    public uint? RevisionID { get; set; }

    [DataMember]
    public DateTime? TimeStamp { get; set; }
}
