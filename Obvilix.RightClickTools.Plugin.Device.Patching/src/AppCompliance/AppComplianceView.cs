/*
 * Builds a list of inventoried applications, each showing whether patching supports it and how
 * many devices report it. Refresh starts a background thread running refreshBackground. That
 * method clears the view's collections on the UI thread and then awaits the shared data service
 * twice: first for the inventory rows, then for the rationalized apps derived from those rows.
 * Finally it adds one MatchedApp per rationalized app through the dispatcher. Executing stays true
 * for the whole load, and any failure is only logged.
 */
using global::Plugin.Device.Patching.AppCompliance;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Common.Reactive;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.RightClickTools.Plugins.AppCatalog.Abstractions;
using Obvilix.Windows.Input;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Obvilix.RightClickTools.Plugin.Device.Patching.AppCompliance
{
	internal class AppComplianceView : PatchingViewBase
	{
		private Dictionary<String, Error> dictErrors = new Dictionary<string, Error>();
		/// <summary>
		/// Receives the same MatchedApp rows as Items and is emptied at the start of every refresh.
		/// </summary>
		private List<MatchedApp> listApps = new List<MatchedApp>();
		private readonly IPluginServiceProvider _serviceProvider;
		private readonly SharedDataService _sharedDataService;
		private readonly string _smsProvider;
		private readonly string _siteCode;

		public AppComplianceView(string smsProvider, string siteCode, IPluginServiceProvider serviceProvider, IList<ConfigMgrObject> computers, ObvilixLicenseStatus enterpriseLicenseStatus, Obvilix.Analytics.IAnalyticsClient analyticsClient, SharedDataService sharedDataService)
			: base(smsProvider, siteCode, analyticsClient, true, enterpriseLicenseStatus)
		{
			_serviceProvider = serviceProvider;
			_sharedDataService = sharedDataService;
			_smsProvider = smsProvider;
			_siteCode = siteCode;
			Name = "App Compliance";
			ImageResourceKey = "AppComplianceIcon";
			Button1Commands = new List<IButtonCommand>
			{
				new ButtonCommand() { Name = "About", Command = new Command(about, true) }
			};
			RefreshCommand = new RelayCommand(Refresh);
		}

		public override ICommand RefreshCommand
		{
			get;
		}

		/// <summary>
		/// HasRefreshed is set before the base refresh runs. The load then goes to a background
		/// thread so the UI thread is not blocked while the data service calls are awaited.
		/// </summary>
		public override void Refresh()
		{
			HasRefreshed = true;
			base.Refresh();
			var t = new Thread(refreshBackground);
			t.IsBackground = true;
			t.Start();
		}

		private async void refreshBackground()
		{
			Executing = true;
			try
			{
				// The collections are cleared through the dispatcher so they are only touched on
				// the UI thread.
				System.Windows.Application.Current.Dispatcher.Invoke(() =>
				{
					Items.Clear();
					Errors.Clear();
					dictErrors.Clear();
					listApps.Clear();
					if (!DisabledDueToLicense)
					{
						IsMainContentEnabled = true;
					}
				});

				// User the SharedDataService to get the ARP applications and the RCT applications - but only hit SQL/ConfigMgr once.
				var arpData = await _sharedDataService.GetARPDataAsync();

				// Let's make our call to get matched RCT apps. This should lead to better performance by keeping SQL recalls down.
				var rationalizedApps = await _sharedDataService.CallGetRationalizedAppsAsync(arpData);

				// A plain Thread has no synchronization context, so the code after the awaits does
				// not run on the UI thread; rows must be added through the dispatcher.
				System.Windows.Application.Current.Dispatcher.Invoke(() =>
				{
					// Go through the applications
					foreach (var app in rationalizedApps)
					{
						// Find the device count associated with the application
						var matchingApps = arpData.Where(arpApp => arpApp.ProdID == app.ProductCode).ToArray();
						// Sums counts over every inventory row with the same product code,
						// treating a missing count as zero. For example, counts 5 and null give 5.
						// If no matching row has a count, or nothing matches, the result is -1.
						int deviceCount = matchingApps.Any(arpApp => arpApp.DeviceCount.HasValue)
											? matchingApps.Sum(arpApp => arpApp.DeviceCount ?? 0)
											: -1; // One option is not gather the device count. If it has not been gathered, I need to pass something into the display.

						var item = new MatchedApp(this)
						{
							Name = app.Name,
							Publisher = app.Publisher,
							RCTPatchingSupported = app.IsMatched ? "Yes" : "No",
							DeviceCount = deviceCount,
						};
						this.Items.Add(item);
						listApps.Add(item);
					}
				});
			}
			catch (Exception ex)
			{
				// Failures only reach the log; no entry is added to Errors here.
				_serviceProvider.Logger.LogError(ex, "Failed to refresh App Compliance");
			}
			finally
			{
				// Runs on both success and failure so the busy state is always cleared.
				Executing = false;
			}
		}

		public async void about()
		{
			MessageBox.Show("The App/Device Compliance tools compare your ConfigMgr hardware inventory data to Obvilix's Right Click Tools Patching catalog. In our initial release, the resulting report shows which applications could be patched with Right Click Tools Patching. Future versions will display the vendor's current version, counts of devices, and CVE information. Inventory data is anonymized.", "About", MessageBoxButton.OK);
		}
	}
}
