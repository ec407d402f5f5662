/*
 * Before install, supplies a WMI namespace parameter for each instrumentable type in this
 * assembly; after install, asks WMI to refresh every provider registered in that namespace.
 */
using System;
using System.Management.Instrumentation;
using System.Configuration.Install;

namespace Obvilix.Agent.MonitorInformationReporting.WmiProvider
{
	/// <summary>
	/// Installer class which provide serviced for all property providing classes
	/// </summary>
    public partial class Installer
    {
        public void Installer_BeforeInstall(object sender, InstallEventArgs e)
        {
            foreach (Type type in InstrumentationManager.ListModuleInstrumentableTypes(this.GetType().Assembly))
            {
                // Values already passed to the installer are kept; only missing ones get the
                // default.
                if (!Context.Parameters.ContainsKey(type.Name))
                {
                    // For a type named Foo the value becomes
                    // root\obvilix\agentwmi,bundleName="Foo", the same namespace AfterInstall
                    // queries.
                    Context.Parameters[type.Name] = String.Format("root\\obvilix\\agentwmi,bundleName=\"{0}\"", type.Name);
                }
            }
        }

        public void Installer_AfterInstall(object sender, InstallEventArgs e)
        {
            using (System.Management.ManagementClass proptypes = new System.Management.ManagementClass("root\\obvilix\\agentwmi", "MSFT_Providers", null))
            {
                if (proptypes != null)
                {
                    foreach (System.Management.ManagementObject proptype in proptypes.GetInstances())
                    {
                        // Privileges are enabled on each instance's scope before RefreshProvider
                        // is invoked, and each instance is disposed after use.
                        proptype.Scope.Options.EnablePrivileges = true;
                        proptype.InvokeMethod("RefreshProvider", null);
                        proptype.Dispose();
                    }
                }
            }
        }
    }
}
