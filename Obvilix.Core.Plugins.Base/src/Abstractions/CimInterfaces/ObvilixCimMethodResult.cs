/*
 * Holds the return value and output parameters of a CIM method call, both settable.
 */
namespace Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
public class ObvilixCimMethodResult : IObvilixCimMethodResult
{
    public IObvilixCimMethodParameter ReturnValue {get;set;}
    public IObvilixCimMethodParametersCollection OutParameters {get;set;}
}
