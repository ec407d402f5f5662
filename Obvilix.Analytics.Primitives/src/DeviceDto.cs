namespace Obvilix.Analytics.Primitives;

/// <summary>
/// The device a session runs on; names of machine, user and domain only as hashes.
/// </summary>
public class DeviceDto
{
    public string DomainHash { get; set; }

    public string DotNetRelease { get; set; }

    public string DotNetVersion { get; set; }

    public string HardwareIdentifierHash { get; set; }

    public string MachineNameHash { get; set; }

    public string OperatingSystemArchitecture { get; set; }

    public string OperatingSystemCaption { get; set; }

    public string OperatingSystemVersion { get; set; }

    public string UBR { get; set; }

    public string UserNameHash { get; set; }
}
