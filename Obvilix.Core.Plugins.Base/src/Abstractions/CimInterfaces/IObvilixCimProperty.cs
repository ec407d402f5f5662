namespace Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;

public interface IObvilixCimProperty
{
    string Name { get; }

    object Value { get; set; }

    ObvilixCimType CimType { get; }
}
