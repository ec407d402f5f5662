/*
 * Browser shell preset that passes kiosk, private and launch page settings as command-line
 * switches.
 */
namespace EvviBex.Models
{
	public class InternetExplorerShell : InternetBrowserShellBaseClass
	{
		public InternetExplorerShell()
		{
			this.Path = "C:\\Program Files\\Internet Explorer\\iexplore.exe";
			this.DisplayName = "Internet Explorer";
		}

		public override bool KioskModeSupported
		{
			get
			{
				return true;
			}
		}

		public override bool AllowListSupported
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// The switches come in a fixed order. KioskMode plus LaunchPage home gives " -k  home";
		/// the double space comes from both padded pieces.
		/// </summary>
		public override string GetArguments()
		{
			var arguments = "";

			if (KioskMode)
				arguments += " -k ";

			if (PrivateMode)
				arguments += " -private ";

			if (!string.IsNullOrEmpty(LaunchPage))
				arguments = arguments + " " + LaunchPage;

			return arguments;
		}
	}
}
