/*
 * Adds browser settings to a shell entry: kiosk mode, launch page and a URL allow list, with
 * read-only flags saying which features are supported.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace EvviBex.Models
{
	public interface IInternetBrowserShell : IShell, INotifyPropertyChanged
    {
		bool KioskModeSupported { get; }

		bool KioskMode { get; set; }

		string LaunchPage { get; set; }

        bool AllowListSupported { get; }

		List<string> InternetUrlAllowList { get; set; }
    }
}
