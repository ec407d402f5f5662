/*
 * Slim group record for the Core queries, adding an e-mail address and a primary group ID, held as
 * a string, to the ADPrincipalCore identity fields.
 */
namespace Obvilix.Core.Plugins.ActiveDirectory.Abstractions
{
    [System.Runtime.Serialization.DataContract]
    public class ADGroupCore : ADPrincipalCore, Obvilix.Core.Plugins.Base.Abstractions.IObvilixPluginResult
    {
        [System.Runtime.Serialization.DataMember]
        public string Email { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string PrimaryGroupID { get; set; }
    }
}
