// Stand-in for the ConfigMgr console SDK (Microsoft.ConfigurationManagement.AdminConsole.Views.Common): the base of
// the controller of an overview view. The console sets ScopeNode and ConnectionManager, then calls EndInit; the
// view shows Content. Written from its subclass in Obvilix.Core.ConsoleExtension (ConsoleNodeController).
using Microsoft.ConfigurationManagement.ManagementProvider;

namespace Microsoft.ConfigurationManagement.AdminConsole.Views.Common
{
    public abstract class OverviewControllerBase
    {
        /// <summary>The console node the view is shown for.</summary>
        public ScopeNode ScopeNode { get; set; }

        /// <summary>The console's connection to the site.</summary>
        public ConnectionManagerBase ConnectionManager { get; set; }

        /// <summary>What the view shows.</summary>
        public object Content { get; set; }

        /// <summary>Called by the console once ScopeNode and ConnectionManager are set.</summary>
        public virtual void EndInit()
        {
        }
    }
}
