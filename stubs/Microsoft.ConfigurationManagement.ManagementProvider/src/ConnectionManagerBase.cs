// Stand-in for the ConfigMgr console SDK (Microsoft.ConfigurationManagement.ManagementProvider): the console's
// connection to the SMS provider. Here it only carries the named values the callers in Obvilix.Core.ConsoleExtension read
// ("ConnectedSiteCode", "ProviderMachineName"); no WQL connection is made.
using System.Collections.Generic;

namespace Microsoft.ConfigurationManagement.ManagementProvider
{
    public class ConnectionManagerBase
    {
        /// <summary>Named values of the connection; a missing name throws KeyNotFoundException.</summary>
        public Dictionary<string, object> NamedValueDictionary { get; } = new Dictionary<string, object>();
    }
}
