namespace Obvilix.Core.Plugins.Base.Abstractions;

public static class SensitiveDataConstants
{
    /// <summary>
    /// A const, so callers compile this text in; changing it needs them rebuilt.
    /// </summary>
    public const string RedactedValue = "#Redacted#";
}
