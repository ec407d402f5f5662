using Obvilix.Core.Plugins.Base.Abstractions;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.EndpointInsights.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// WMI class SMS_SCI_SysResUse
    /// </summary>
    [DataContract]
    public class SMS_SCI_SysResUse : SMS_SiteControlItem, IObvilixPluginResult
    {
        /// <summary>
        /// Describes the path to the file share created to support the Network Access Account, Client Provisioning account, or Task Sequence Network account. This string value is in UNC format, for example: \\computer.domain\SMS_StateMigration.
        /// </summary>
        [DataMember]
        public string NALPath { get; set; }

        /// <summary>
        /// Indicates the authentication type used by the account using this path.
        /// </summary>
        [DataMember]
        public string NALType { get; set; }

        /// <summary>
        /// Indicates the path to the computer running the site system role, specified in UNC format, for example: \\computer.domain.
        /// </summary>
        [DataMember]
        public string NetworkOSPath { get; set; }

        /// <summary>
        /// Indicates the embedded lists of properties that are unique to each instance of this class.
        /// </summary>
        [DataMember]
        public IEnumerable<SMS_EmbeddedPropertyList> PropLists { get; set; }

        /// <summary>
        /// Indicates the properties that are unique to each instance of this class.
        /// </summary>
        [DataMember]
        public IEnumerable<SMS_EmbeddedProperty> Props { get; set; }

        /// <summary>
        /// Indicates whether a site system server is colocated with the site server.
        /// </summary>
        /// <remarks>
        /// Value	Meaning
        ///0x00000001 The site system role is colocated on the secondary site server.
        ///
        ///0x00000002 The site system role is colocated on the primary site server.
        ///
        ///0x00000004 The site system role is colocated on the CAS site server.
        ///
        ///0x00000008 The site system role is not colocated with any site server.
        ///</remarks>
        [DataMember]
        public uint? RoleCount { get; set; }

        /// <summary>
        /// Specifies the name of the role that this site system has; for example, a management point or distribution point role.
        /// </summary>
        [DataMember]
        public SiteSystemRole? RoleName { get; set; }

        /// <summary>
        /// Indicates whether the SSL configuration is enabled for a Configuration Manager web server.
        /// </summary>
        [DataMember]
        public SslState? SslState { get; set; }

        /// <summary>
        /// Enumeration that indicates whether the site system server role is colocated with a site server. The site property does not indicate whether the site server is the currently connected Configuration Manager site server.
        /// </summary>
        [DataMember]
        public RoleType? Type { get; set; }
    }
}
