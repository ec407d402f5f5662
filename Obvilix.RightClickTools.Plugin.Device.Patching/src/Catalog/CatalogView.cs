/*
 * Loads the patching catalog through a client action and shows each returned entry as a row.
 * Refresh starts a background thread. That thread clears the collections on the UI thread, creates
 * a new client, attaches the progress and error handlers and then awaits RunAction. Rows arrive
 * one at a time through Client_ActionProgress, and errors arrive through Client_ActionError, which
 * drops repeated messages by keying them in dictErrors. A Learn More button that opens a web page
 * is added only for licensed users.
 */
using Microsoft.Extensions.Logging;
using Obvilix.Core.Common.Reactive;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.RightClickTools.Plugins.AppCatalog.Abstractions;
using Obvilix.Windows.Input;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows;
using System.Windows.Input;

namespace Obvilix.RightClickTools.Plugin.Device.Patching.Catalog
{
	internal class CatalogView : PatchingViewBase
	{
		/// <summary>
		/// Keyed by error message so each distinct message is shown once per refresh.
		/// </summary>
		private Dictionary<String, Error> dictErrors = new Dictionary<string, Error>();
		private List<CatalogEntry> listCatalog = new List<CatalogEntry>();
		private readonly IPluginServiceProvider _serviceProvider;

		public CatalogView(IPluginServiceProvider serviceProvider, IList<ConfigMgrObject> computers, string smsProvider, string siteCode, ObvilixLicenseStatus enterpriseLicenseStatus, Obvilix.Analytics.IAnalyticsClient analyticsClient)
			: base(smsProvider, siteCode, analyticsClient, true, enterpriseLicenseStatus)
		{
			_serviceProvider = serviceProvider;
			Name = "RCT Patching Catalog";
			ImageResourceKey = "ObvilixCatalogIcon";
			RefreshCommand = new RelayCommand(Refresh);
			// Without a license no Learn More button is set here.
			if (enterpriseLicenseStatus.IsLicensed)
			{
				Button1Commands = new List<IButtonCommand> {
					new ButtonCommand() { Name = "Learn More", Command = new Command(goToLink, true) }
				};
			}
		}

		public override ICommand RefreshCommand
		{
			get;
		}

		/// <summary>
		/// Marks the view as refreshed, runs the base refresh, then loads on a background thread so
		/// the UI stays responsive.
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
				Application.Current.Dispatcher.Invoke(() =>
				{
					Items.Clear();
					Errors.Clear();
					dictErrors.Clear();
					listCatalog.Clear();
					if (!DisabledDueToLicense)
					{
						IsMainContentEnabled = true;
					}
				});

				var dictionaryCollection = new List<Dictionary<String, Object>>();
				var paramDict = new Dictionary<String, Object>();
				paramDict.Add("AppCatalogServer", "");
				dictionaryCollection.Add(paramDict);
				// Each refresh creates its own client. The handlers are attached before RunAction
				// so progress raised during the call reaches this view.
				var obvilixClient = _serviceProvider.ClientFactory.CreateClient();
				obvilixClient.ActionProgress += Client_ActionProgress;
				obvilixClient.ActionError += Client_ActionError;
				// Executing stays true until this await returns, since rows arrive through the
				// progress handler while the action runs.
				await obvilixClient.RunAction(
					"AppCatalog",
					"GetApplications",
					dictionaryCollection,
					null,
					null);
			}
			catch (Exception ex)
			{
				_serviceProvider.Logger.LogError(ex, "Failed to refresh the RCT Patching Catalog");
			}
			finally
			{
				Executing = false;
			}
		}

		private void Client_ActionError(object sender, ObvilixActionErrorEventArgs e)
		{
			Application.Current.Dispatcher.Invoke(() =>
			{
				// If two errors share a message, for example one with URL A and then one with URL
				// B, only the first is kept and URL A is shown.
				if (!dictErrors.ContainsKey(e.ErrorMessage))
				{
					var error = new Error()
					{
						ErrorMessage = e.ErrorMessage,
						ErrorUrl = e.ErrorURL
					};
					dictErrors.Add(e.ErrorMessage, error);
					Errors.Add(error);
				}
			});
		}

		private void Client_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
		{
			var catalogResult = e.Result as AppCatalogEntry;
			Application.Current.Dispatcher.Invoke(() =>
			{
				// Created uses the latest version's publish date when present, otherwise the
				// entry's creation date. The id and custom flag are turned into strings for
				// display.
				var item = new CatalogEntry(this)
				{
					Name = catalogResult.Name,
					Publisher = catalogResult.Publisher,
					LatestVersion = catalogResult.LatestVersion,
					Created = catalogResult.LatestVersionPublishDate ?? catalogResult.Created,
					Architecture = catalogResult.Architecture,
					SupportedIntegrations = catalogResult.SupportedIntegrations,
					Language = catalogResult.Language,
					LatestVersionId = catalogResult.LatestVersionId.ToString(),
					IsCustomApplication = catalogResult.IsCustomApplication.ToString()
				};
				this.Items.Add(item);
				listCatalog.Add(item);
			});
		}

		private async void goToLink()
		{
			string url = "https://www.vendor-site.example/right-click-tools-patching/?utm_source=patchingcatalog&utm_medium=product&utm_campaign=patchingcatalog";
			try
			{
				// UseShellExecute lets the shell open the URL in the default browser instead of
				// treating it as an executable path. Any failure is caught and logged with the
				// URL.
				ProcessStartInfo ps = new ProcessStartInfo()
				{
					FileName = url,
					UseShellExecute = true
				};
				System.Diagnostics.Process.Start(ps);
			}
			catch (Exception ex)
			{
				_serviceProvider.Logger.LogError(ex, "Failed to open the link: {Url}", url);
			}
		}
	}
}
