using System.Windows.Controls;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.UnifiedWriteFilter.ApplyProfile
{
	/// <summary>
	/// Interaction logic for ApplyProfilePage.xaml
	/// </summary>
	public partial class ApplyProfilePage : Page
	{
		public ApplyProfilePage()
		{
			InitializeComponent();
		}
	}
}
