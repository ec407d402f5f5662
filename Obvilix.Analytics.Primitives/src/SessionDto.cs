namespace Obvilix.Analytics.Primitives;

/// <summary>
/// One run of an application, sent with every analytics event.
/// </summary>
public class SessionDto
{
    public Guid SessionGuid { get; set; }

    public string Version { get; set; }

    public DeviceDto Device { get; set; }
}
