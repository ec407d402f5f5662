/*
 * Browser shell preset with allow-list support but no kiosk mode. Delay is set to 0, which equals
 * the int default.
 */
using System;

namespace EvviBex.Models
{
	public class ObvilixEdgeShell : InternetBrowserShellBaseClass
	{
		public ObvilixEdgeShell()
		{
			this.Path = "C:\\Program Files\\Obvilix Software\\Obvilix Edge\\ObvilixEdge.exe";
			this.DisplayName = "Obvilix Edge";
			this.Delay = 0;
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
				return true;
			}
		}

		/// <summary>
		/// Emits only the launch page and, for a non-empty allow list, one allow-list flag. For
		/// example, page home with list x, y gives "home --allow-list=x;y".
		/// </summary>
		public override string GetArguments()
		{
			String arguments = "";
			if (!String.IsNullOrEmpty(this.LaunchPage))
				arguments += this.LaunchPage;
			if (InternetUrlAllowList != null && InternetUrlAllowList.Count > 0)
				arguments = arguments + " --allow-list=" + string.Join(";", InternetUrlAllowList);
			return arguments;
		}
	}
}
