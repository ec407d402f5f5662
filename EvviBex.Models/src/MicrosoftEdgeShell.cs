/*
 * Browser shell preset whose arguments combine the kiosk, private, launch page and allow-list
 * settings.
 */
using System;

namespace EvviBex.Models
{
	public class MicrosoftEdgeShell : InternetBrowserShellBaseClass
	{
		public MicrosoftEdgeShell()
		{
			this.Path = "C:\\Program Files (x86)\\Microsoft\\Edge\\Application\\msedge.exe";
			this.DisplayName = "Microsoft Edge";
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

		public override string GetArguments()
		{
			String arguments = "";

			// Kiosk mode adds three flags at once: kiosk, a full-screen kiosk type and skipping
			// the first run.
			if (this.KioskMode)
				arguments += " --kiosk --edge-kiosk-type=fullscreen --no-first-run ";

			if (this.PrivateMode)
				arguments += " --inprivate ";

			if (!String.IsNullOrEmpty(this.LaunchPage))
				arguments += this.LaunchPage;

			// For a non-empty list, all traffic is pointed at a proxy on localhost port 1, and the
			// listed entries, joined by semicolons, bypass it.
			if (InternetUrlAllowList != null && InternetUrlAllowList.Count > 0)
				arguments = arguments + " --proxy-server=http://localhost:1 --proxy-bypass-list=" + string.Join(";", InternetUrlAllowList);

			return arguments;
		}
	}
}
