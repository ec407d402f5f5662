namespace Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;

public interface IObvilixCimMethodResult
{
    IObvilixCimMethodParameter ReturnValue { get; }

    IObvilixCimMethodParametersCollection OutParameters { get; }
}
