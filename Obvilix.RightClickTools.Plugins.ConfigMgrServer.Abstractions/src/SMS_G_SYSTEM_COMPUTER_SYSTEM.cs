/*
 * Carries one computer's system inventory row as a serializable plugin result. It covers identity
 * text such as Domain, Manufacturer and Model, along with boot, power, reset and password status
 * numbers. Every property is a DataMember, so serialized element names follow the property names
 * and renaming one changes the wire format. Value-type members are nullable, so a missing value
 * travels as null instead of a misleading zero.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;

[DataContract]
public class SMS_G_SYSTEM_COMPUTER_SYSTEM : IObvilixPluginResult
{
    /// <summary>
    /// Status and capability numbers stay raw uint? values with no enum mapping here, so callers
    /// must interpret the codes themselves.
    /// </summary>
    [DataMember]
    public uint? AdminPasswordStatus { get; set; }

    [DataMember]
    public uint? AutomaticResetBootOption { get; set; }

    [DataMember]
    public uint? AutomaticResetCapability { get; set; }

    [DataMember]
    public uint? BootOptionOnLimit { get; set; }

    [DataMember]
    public uint? BootOptionOnWatchDog { get; set; }

    [DataMember]
    public uint? BootROMSupported { get; set; }

    [DataMember]
    public string BootupState { get; set; }

    [DataMember]
    public string Caption { get; set; }

    [DataMember]
    public uint? ChassisBootupState { get; set; }

    [DataMember]
    public uint? CurrentTimeZone { get; set; }

    [DataMember]
    public uint? DaylightInEffect { get; set; }

    [DataMember]
    public string Description { get; set; }

    [DataMember]
    public string Domain { get; set; }

    [DataMember]
    public uint? DomainRole { get; set; }

    [DataMember]
    public uint? FrontPanelResetStatus { get; set; }

    [DataMember]
    public uint? GroupID { get; set; }

    [DataMember]
    public uint? InfraredSupported { get; set; }

    [DataMember]
    public string InitialLoadInfo { get; set; }

    [DataMember]
    public DateTime? InstallDate { get; set; }

    [DataMember]
    public uint? KeyboardPasswordStatus { get; set; }

    [DataMember]
    public string LastLoadInfo { get; set; }

    [DataMember]
    public string Manufacturer { get; set; }

    [DataMember]
    public string Model { get; set; }

    [DataMember]
    public string NameFormat { get; set; }

    [DataMember]
    public uint? NetworkServerModeEnabled { get; set; }

    [DataMember]
    public uint? NumberOfProcessors { get; set; }

    /// <summary>
    /// OEMLogoBitmap, OEMStringArray, PauseAfterReset and PowerManagementCapabilities are single
    /// strings. Any list or binary content has to be carried as one text value.
    /// </summary>
    [DataMember]
    public string OEMLogoBitmap { get; set; }

    [DataMember]
    public string OEMStringArray { get; set; }

    [DataMember]
    public string PauseAfterReset { get; set; }

    [DataMember]
    public string PowerManagementCapabilities { get; set; }

    [DataMember]
    public uint? PowerManagementSupported { get; set; }

    [DataMember]
    public uint? PowerOnPasswordStatus { get; set; }

    [DataMember]
    public uint? PowerState { get; set; }

    [DataMember]
    public uint? PowerSupplyState { get; set; }

    [DataMember]
    public string PrimaryOwnerContact { get; set; }

    [DataMember]
    public string PrimaryOwnerName { get; set; }

    [DataMember]
    public uint? ResetCapability { get; set; }

    [DataMember]
    public uint? ResetCount { get; set; }

    [DataMember]
    public uint? ResetLimit { get; set; }

    [DataMember]
    public uint? ResourceID { get; set; }

    [DataMember]
    public uint? RevisionID { get; set; }

    [DataMember]
    public string Roles { get; set; }

    [DataMember]
    public string Status { get; set; }

    [DataMember]
    public string SupportContactDescription { get; set; }

    [DataMember]
    public uint? SystemStartupDelay { get; set; }

    [DataMember]
    public string SystemStartupOptions { get; set; }

    [DataMember]
    public uint? SystemStartupSetting { get; set; }

    [DataMember]
    public string SystemType { get; set; }

    [DataMember]
    public uint? ThermalState { get; set; }

    /// <summary>
    /// A null TimeStamp is still written, as a nil element, because EmitDefaultValue on DataMember
    /// defaults to true.
    /// </summary>
    [DataMember]
    public DateTime? TimeStamp { get; set; }

    /// <summary>
    /// ulong? lets this exceed uint's 4,294,967,295 ceiling. A value such as 17,179,869,184 fits
    /// here but would overflow a uint.
    /// </summary>
    [DataMember]
    public ulong? TotalPhysicalMemory { get; set; }

    [DataMember]
    public string UserName { get; set; }

    [DataMember]
    public uint? WakeUpType { get; set; }
}
