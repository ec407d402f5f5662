/*
 * Describes one group by the shared principal fields plus its store kind.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Runtime.Serialization;
using System.DirectoryServices.AccountManagement;

namespace Obvilix.RightClickTools.Plugins.ActiveDirectory.Abstractions {

    [DataContract]
    public class ADGroup : ADPrincipal, IObvilixPluginResult {

        [DataMember]
        public ContextType ContextType { get; set; }

        /// <summary>
        /// Nullable, so an unknown group kind stays null rather than false.
        /// </summary>
        [DataMember]
        public bool? IsSecurityGroup { get; set; }

    }
}
