/*
 * Browser shell preset that supports neither kiosk mode nor the allow list, and starts with Delay
 * 2000.
 */
using System;

namespace EvviBex.Models
{
	public class MozillaFirefoxShell : InternetBrowserShellBaseClass
	{
		public MozillaFirefoxShell()
		{
			this.Path = "C:\\Program Files (x86)\\Mozilla Firefox\\firefox.exe";
			this.DisplayName = "Mozilla Firefox";
			this.Delay = 2000;
		}

		public override bool KioskModeSupported
		{
			get
			{
				return false;
			}
		}

		public override bool AllowListSupported
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Only LaunchPage and PrivateMode are read. LaunchPage home with PrivateMode gives "home
		/// --new-window  --private ".
		/// </summary>
		public override string GetArguments()
		{
			String arguments = "";

			if (!String.IsNullOrEmpty(this.LaunchPage))
				arguments += this.LaunchPage;

			arguments += " --new-window ";

			if (this.PrivateMode)
				arguments += " --private ";

			return arguments;
		}
	}
}
