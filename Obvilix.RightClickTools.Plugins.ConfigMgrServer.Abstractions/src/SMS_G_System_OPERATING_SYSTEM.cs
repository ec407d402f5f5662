/*
 * Holds one computer's operating system inventory row as a plugin result serialized through its
 * data contract. It covers version and build, locale and language, directories, memory and paging
 * sizes, process and user counts, and boot and install times. The properties carry no logic, so
 * each value is exactly what the deserializer or the creating code set.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;

[DataContract]
public class SMS_G_System_OPERATING_SYSTEM : IObvilixPluginResult
{
    [DataMember]
    public string BootDevice { get; set; }

    /// <summary>
    /// BuildNumber is numeric, so builds compare as numbers without parsing. CSDVersion and the
    /// other version texts stay strings.
    /// </summary>
    [DataMember]
    public uint? BuildNumber { get; set; }

    [DataMember]
    public string BuildType { get; set; }

    [DataMember]
    public string Caption { get; set; }

    [DataMember]
    public string CodeSet { get; set; }

    [DataMember]
    public uint? CountryCode { get; set; }

    [DataMember]
    public string CSDVersion { get; set; }

    [DataMember]
    public uint? CurrentTimeZone { get; set; }

    /// <summary>
    /// Debug, Distributed, Primary and similar flag-like members are uint? rather than bool?, so
    /// more than two values, or null, can arrive.
    /// </summary>
    [DataMember]
    public uint? Debug { get; set; }

    [DataMember]
    public string Description { get; set; }

    [DataMember]
    public uint? Distributed { get; set; }

    [DataMember]
    public uint? ForegroundApplicationBoost { get; set; }

    /// <summary>
    /// Free and total memory and paging sizes use ulong? so large figures fit without overflow.
    /// Counts such as NumberOfProcesses stay uint?.
    /// </summary>
    [DataMember]
    public ulong? FreePhysicalMemory { get; set; }

    [DataMember]
    public ulong? FreeSpaceInPagingFiles { get; set; }

    [DataMember]
    public ulong? FreeVirtualMemory { get; set; }

    [DataMember]
    public uint? GroupID { get; set; }

    /// <summary>
    /// InstallDate, LastBootUpTime and LocalDateTime are plain DateTime? values, which hold no UTC
    /// offset. Any zone context comes only from CurrentTimeZone.
    /// </summary>
    [DataMember]
    public DateTime? InstallDate { get; set; }

    [DataMember]
    public DateTime? LastBootUpTime { get; set; }

    [DataMember]
    public DateTime? LocalDateTime { get; set; }

    [DataMember]
    public string Locale { get; set; }

    [DataMember]
    public string Manufacturer { get; set; }

    [DataMember]
    public uint? MaxNumberOfProcesses { get; set; }

    [DataMember]
    public ulong? MaxProcessMemorySize { get; set; }

    /// <summary>
    /// MUILanguages is one string, so several languages must share a single text value.
    /// </summary>
    [DataMember]
    public string MUILanguages { get; set; }

    [DataMember]
    public string Name { get; set; }

    [DataMember]
    public uint? NumberOfLicensedUsers { get; set; }

    [DataMember]
    public uint? NumberOfProcesses { get; set; }

    [DataMember]
    public uint? NumberOfUsers { get; set; }

    [DataMember]
    public uint? OperatingSystemSKU { get; set; }

    [DataMember]
    public string Organization { get; set; }

    [DataMember]
    public string OSArchitecture { get; set; }

    [DataMember]
    public uint? OSLanguage { get; set; }

    [DataMember]
    public uint? OSProductSuite { get; set; }

    [DataMember]
    public uint? OSType { get; set; }

    [DataMember]
    public string OtherTypeDescription { get; set; }

    [DataMember]
    public string PlusProductID { get; set; }

    [DataMember]
    public string PlusVersionNumber { get; set; }

    [DataMember]
    public uint? Primary { get; set; }

    [DataMember]
    public uint? ProductType { get; set; }

    [DataMember]
    public string RegisteredUser { get; set; }

    [DataMember]
    public uint? ResourceID { get; set; }

    [DataMember]
    public uint? RevisionID { get; set; }

    [DataMember]
    public string SerialNumber { get; set; }

    [DataMember]
    public uint? ServicePackMajorVersion { get; set; }

    [DataMember]
    public uint? ServicePackMinorVersion { get; set; }

    [DataMember]
    public ulong? SizeStoredInPagingFiles { get; set; }

    [DataMember]
    public string Status { get; set; }

    [DataMember]
    public string SystemDevice { get; set; }

    [DataMember]
    public string SystemDirectory { get; set; }

    [DataMember]
    public DateTime? TimeStamp { get; set; }

    [DataMember]
    public ulong? TotalSwapSpaceSize { get; set; }

    [DataMember]
    public ulong? TotalVirtualMemorySize { get; set; }

    [DataMember]
    public ulong? TotalVisibleMemorySize { get; set; }

    /// <summary>
    /// Version is the only member typed as neither string nor a nullable number or date. Its
    /// serialized form depends on that type's own contract.
    /// </summary>
    [DataMember]
    public Version Version { get; set; }

    [DataMember]
    public string WindowsDirectory { get; set; }
}
