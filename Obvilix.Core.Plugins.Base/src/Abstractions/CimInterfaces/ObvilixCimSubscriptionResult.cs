/*
 * Holds one CIM instance in a settable property as a subscription result.
 */
namespace Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
public class ObvilixCimSubscriptionResult
{
    public IObvilixCimInstance Instance { get; set; }
}
