/*
 * Full group record: the ADPrincipal fields plus a principal context type and a nullable
 * security-group flag, which stays null when it was not set.
 */
using System.DirectoryServices.AccountManagement;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.Core.Plugins.ActiveDirectory.Abstractions
{
    [DataContract]
    public class ADGroup : ADPrincipal, IObvilixPluginResult
    {
        [DataMember]
        public ContextType ContextType { get; set; }

        [DataMember]
        public bool? IsSecurityGroup { get; set; }
    }
}
