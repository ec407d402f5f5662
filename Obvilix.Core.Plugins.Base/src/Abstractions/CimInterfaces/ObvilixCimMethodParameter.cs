namespace Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
public class ObvilixCimMethodParameter : IObvilixCimMethodParameter
{
    /// <summary>
    /// Gets or sets the parameter name.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Gets parameter value.
    /// </summary>
    public object Value { get; set; }
}
