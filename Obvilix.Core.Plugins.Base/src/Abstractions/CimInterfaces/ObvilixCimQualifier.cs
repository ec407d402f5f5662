namespace Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
public class ObvilixCimQualifier
{
    /// <summary>
    /// Gets the qualifier name.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Gets the qualifier value.
    /// </summary>
    public object Value { get; set; }
}
