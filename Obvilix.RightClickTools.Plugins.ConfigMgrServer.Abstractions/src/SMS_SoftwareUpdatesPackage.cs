/*
 * Package record that inherits the shared package members from SMS_PackageBaseClass, adds only
 * AlternateContentProviders and is exposed as a plugin result.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract]
    public class SMS_SoftwareUpdatesPackage : SMS_PackageBaseClass, IObvilixPluginResult
    {
        #region PROPERTIES
        [DataMember]
        public string AlternateContentProviders { get; set; }
        #endregion
    }
}
