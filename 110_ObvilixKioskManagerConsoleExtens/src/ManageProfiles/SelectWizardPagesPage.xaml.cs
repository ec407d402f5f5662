using System.Windows.Controls;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.KioskManager.ManageProfiles {

	/// <summary>
	/// Wizard page for selecting which pages to show in the profile wizard
	/// </summary>
	public partial class SelectWizardPagesPage : Page {

		public SelectWizardPagesPage() {
			InitializeComponent();
		}
	}
}
