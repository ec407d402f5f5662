using Obvilix.Core.Plugins.Base.Abstractions;

using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    ///     Represents data specific to driver packages.
    /// </summary>
    [DataContract]
    public class SMS_DriverPackage : SMS_PackageBaseClass, IObvilixPluginResult
    {
        /// <summary>
        ///     Represents the alternate content providers used by the package.
        /// </summary>
        [DataMember]
        public string AlternateContentProviders { get; set; }
    }
}
