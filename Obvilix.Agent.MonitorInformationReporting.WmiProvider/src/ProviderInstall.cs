/*
 * Installer picked up through RunInstaller that lets DefaultManagementInstaller register the WMI
 * schema on install. On uninstall it first deletes the EI_Monitor class from the repository and
 * then runs the base uninstall. Each uninstall step swallows its own exception, so one failing
 * step does not block the other.
 */
using System.Collections;
using System.ComponentModel;
using System.Management;
using System.Management.Instrumentation;
using System.Runtime.InteropServices;

namespace Obvilix.Agent.MonitorInformationReporting.WmiProvider
{
    [RunInstaller(true)]
    public class ProviderInstall : DefaultManagementInstaller
    {
        // Override the Install method.
        public override void Install(IDictionary stateSaver)
        {
            base.Install(stateSaver);

            RegistrationServices registerCom = new RegistrationServices();
        }

        // Override the Uninstall method.
        public override void Uninstall(IDictionary savedState)
        {
            try
            {
                // This removes instances of the existing class.
                ManagementClass wmiClass = new ManagementClass("Root/RalriLor/ObvilixAgent_Monitor:EI_Monitor");
                // Deleting the class definition also removes its instances. If the class does not
                // exist, the call throws and the exception is swallowed.
                wmiClass.Delete();
            }
            catch
            {
                // Ignore
            }

            // Unregister the class from WMI.
            try
            {
                base.Uninstall(savedState);
            }
            catch
            {
                // Ignore
            }
        }
    }
}
