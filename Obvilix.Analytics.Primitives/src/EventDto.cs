namespace Obvilix.Analytics.Primitives;

/// <summary>
/// A named analytics event.
/// </summary>
public class EventDto
{
    public DateTime Created { get; set; }

    public string EventSourceType { get; set; }

    public string Message { get; set; }

    public string Name { get; set; }

    public Dictionary<string, string> Properties { get; set; }

    public SessionDto Session { get; set; }
}
