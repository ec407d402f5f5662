/*
 * Slim computer record for the Core queries: the ADPrincipalCore identity fields plus a computer
 * name and a fully qualified domain name.
 */
namespace Obvilix.Core.Plugins.ActiveDirectory.Abstractions
{
    [System.Runtime.Serialization.DataContract]
    public class ADComputerCore : ADPrincipalCore, Obvilix.Core.Plugins.Base.Abstractions.IObvilixPluginResult
    {
        [System.Runtime.Serialization.DataMember]
        public string ComputerName { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string FQDN { get; set; }
    }
}
