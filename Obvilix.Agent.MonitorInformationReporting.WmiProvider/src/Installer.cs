/*
 * Registers this assembly's WMI instrumentation at install time; RunInstaller(true) lets install
 * tools such as InstallUtil find this class.
 */
using System.Configuration.Install;
using System.ComponentModel;
using System.Management.Instrumentation;

namespace Obvilix.Agent.MonitorInformationReporting.WmiProvider
{
    using System.ComponentModel;
    using System.Configuration.Install;
    using System.Management.Instrumentation;
    #region Installer

	/// <summary>
	/// Installer class which provide serviced for all property providing classes
	/// </summary>
    [RunInstaller(true)]
    public partial class Installer : DefaultManagementInstaller
    {
		#region Constructor
				
		/// <summary>
		/// Default constructor        
		/// </summary>
        public Installer()
        {
            // The handlers live in the other part of this partial class: BeforeInstall fills in
            // provider parameters and AfterInstall refreshes the registered providers.
            this.BeforeInstall += new InstallEventHandler(Installer_BeforeInstall);
            this.AfterInstall += new InstallEventHandler(Installer_AfterInstall);
        }
		#endregion Constructor

    }
    #endregion InstanceProviderInstaller

}
