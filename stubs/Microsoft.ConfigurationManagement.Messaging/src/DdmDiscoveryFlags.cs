// Stand-in for the ConfigMgr messaging SDK (Microsoft.ConfigurationManagement.Messaging.Framework): flags of a
// property in a discovery data record. Written from its caller in Obvilix.EndpointInsights.Plugins.ConfigMgrServer (ConfigMgrDDR); only the values it uses.
using System;

namespace Microsoft.ConfigurationManagement.Messaging.Framework
{
    [Flags]
    public enum DdmDiscoveryFlags
    {
        None = 0,

        /// <summary>The property identifies the resource.</summary>
        Key = 1,

        /// <summary>The property may only be changed by the discovery source that wrote it.</summary>
        PropertyProtected = 2,
    }
}
