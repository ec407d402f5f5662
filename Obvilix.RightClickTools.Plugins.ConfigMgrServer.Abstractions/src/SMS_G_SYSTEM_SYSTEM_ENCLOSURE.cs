/*
 * Describes one computer's physical enclosure for data-contract serialization as a plugin result.
 * It covers chassis type, maker, serial number, asset tag, power cords, and alarm and security
 * values. Members follow one pattern: strings for text, uint? for numeric codes and flags, and
 * DateTime? for dates, so null always means no value was supplied.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;

[DataContract]
public class SMS_G_SYSTEM_SYSTEM_ENCLOSURE : IObvilixPluginResult
{
    /// <summary>
    /// AudibleAlarm, HotSwappable, LockPresent, PoweredOn, Removable and VisibleAlarm are uint?
    /// rather than bool?. Nothing limits them to two values, and null marks a missing reading.
    /// </summary>
    [DataMember]
    public uint? AudibleAlarm { get; set; }

    [DataMember]
    public string BreachDescription { get; set; }

    [DataMember]
    public string CableManagementStrategy { get; set; }

    [DataMember]
    public string Caption { get; set; }

    /// <summary>
    /// A single non-nullable enum value, not a list. Only one chassis type is carried, and an unset
    /// value becomes the enum's zero member.
    /// </summary>
    [DataMember]
    public ChassisTypes ChassisTypes { get; set; }

    [DataMember]
    public uint? CurrentRequiredOrProduced { get; set; }

    [DataMember]
    public string Description { get; set; }

    [DataMember]
    public uint? GroupID { get; set; }

    [DataMember]
    public uint? HeatGeneration { get; set; }

    [DataMember]
    public uint? HotSwappable { get; set; }

    [DataMember]
    public DateTime? InstallDate { get; set; }

    [DataMember]
    public uint? LockPresent { get; set; }

    [DataMember]
    public string Manufacturer { get; set; }

    [DataMember]
    public string Model { get; set; }

    [DataMember]
    public string Name { get; set; }

    [DataMember]
    public uint? NumberOfPowerCords { get; set; }

    [DataMember]
    public string OtherIdentifyingInfo { get; set; }

    [DataMember]
    public string PartNumber { get; set; }

    [DataMember]
    public uint? PoweredOn { get; set; }

    [DataMember]
    public uint? Removable { get; set; }

    [DataMember]
    public uint? ResourceID { get; set; }

    [DataMember]
    public uint? RevisionID { get; set; }

    [DataMember]
    public uint? SecurityBreach { get; set; }

    [DataMember]
    public uint? SecurityStatus { get; set; }

    [DataMember]
    public string SerialNumber { get; set; }

    [DataMember]
    public string ServiceDescriptions { get; set; }

    [DataMember]
    public string ServicePhilosophy { get; set; }

    [DataMember]
    public string SKU { get; set; }

    [DataMember]
    public string SMBiosAssetTag { get; set; }

    [DataMember]
    public string Status { get; set; }

    [DataMember]
    public string Tag { get; set; }

    [DataMember]
    public DateTime? TimeStamp { get; set; }

    [DataMember]
    public string TypeDescriptions { get; set; }

    [DataMember]
    public string Version { get; set; }

    [DataMember]
    public uint? VisibleAlarm { get; set; }
}
