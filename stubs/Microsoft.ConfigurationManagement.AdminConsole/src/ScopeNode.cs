// Stand-in for the ConfigMgr console SDK (Microsoft.ConfigurationManagement.AdminConsole): a node of the console
// tree. Obvilix.Core.ConsoleExtension reads Location.Segments and takes the last segment as the node's id (ConsoleNodeController.EndInit).
using System;

namespace Microsoft.ConfigurationManagement.AdminConsole
{
    public class ScopeNode
    {
        /// <param name="location">Path of the node in the console tree, one segment per node, the node's own id last.</param>
        public ScopeNode(Uri location)
        {
            Location = location;
        }

        public Uri Location { get; }
    }
}
