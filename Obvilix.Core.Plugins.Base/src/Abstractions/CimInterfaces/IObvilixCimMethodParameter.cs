namespace Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;

public interface IObvilixCimMethodParameter
{
    string Name { get; }

    object Value { get; }
}
