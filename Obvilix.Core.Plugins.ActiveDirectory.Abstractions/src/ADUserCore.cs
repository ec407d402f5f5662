/*
 * Slim user record; it adds nothing to the ADPrincipalCore fields.
 */
namespace Obvilix.Core.Plugins.ActiveDirectory.Abstractions
{
    [System.Runtime.Serialization.DataContract]
    public class ADUserCore : ADPrincipalCore, Obvilix.Core.Plugins.Base.Abstractions.IObvilixPluginResult
    {
    }
}
