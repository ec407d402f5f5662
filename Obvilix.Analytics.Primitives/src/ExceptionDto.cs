namespace Obvilix.Analytics.Primitives;

/// <summary>
/// An exception reported to analytics.
/// </summary>
public class ExceptionDto
{
    public DateTime Created { get; set; }

    public string EventSourceType { get; set; }

    public Exception Exception { get; set; }

    public Dictionary<string, string> Properties { get; set; }

    public SessionDto Session { get; set; }
}
