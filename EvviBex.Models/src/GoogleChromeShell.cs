/*
 * Browser shell presets for two install folders that differ only in Path and DisplayName. Both
 * support kiosk mode and an allow list.
 */
using System;

namespace EvviBex.Models
{
	public class GoogleChromeShell : InternetBrowserShellBaseClass
	{
		public GoogleChromeShell()
		{
			this.Path = "C:\\Program Files (x86)\\Google\\Chrome\\Application\\chrome.exe";
			this.DisplayName = "Google Chrome";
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
		/// Flags are added in a fixed order: kiosk, private, launch page, allow list. For example,
		/// KioskMode with LaunchPage home and the list a.com, b.com gives " --kiosk home", followed
		/// by a proxy at localhost port 1 with a.com;b.com as its bypass list.
		/// </summary>
		public override string GetArguments()
		{
			String arguments = "";

			if (this.KioskMode)
				arguments += " --kiosk ";

			if (this.PrivateMode)
				arguments += " -incognito ";

			if (!String.IsNullOrEmpty(this.LaunchPage))
				arguments += this.LaunchPage;

			if (InternetUrlAllowList != null && InternetUrlAllowList.Count > 0)
				arguments = arguments + " --proxy-server=http://localhost:1 --proxy-bypass-list=" + string.Join(";", InternetUrlAllowList);

			return arguments;
		}
	}

	public class GoogleChrome64BitShell : GoogleChromeShell
	{
		public GoogleChrome64BitShell()
		{
			this.Path = "C:\\Program Files\\Google\\Chrome\\Application\\chrome.exe";
			this.DisplayName = "Google Chrome (64-bit)";
		}
	}
}
