/*
 * Lists the software updates missing on a set of ConfigMgr devices and lets the user install the
 * ones they check. A refresh runs on a background thread. It first asks the site server which
 * devices have Windows Update policies moved to co-management, then queries the ConfigMgr client
 * for the other devices and the Windows Update Agent for the co-managed ones. Results are grouped
 * into one Update row per update ID, with a Device child per computer, and failures are merged
 * into Error rows keyed by message. The _activeClient field marks the latest refresh, so results
 * that arrive late from an older, overlapping refresh are dropped. Install splits the checked
 * devices by update source and opens a results window for each source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Obvilix.Analytics;
using Obvilix.Core.Common.Reactive;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.RightClickTools.Plugins.WUA.Abstractions;
using Obvilix.Windows.Input;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.RemoteSoftwareCenter.SoftwareUpdates
{

	internal class SoftwareUpdatesView : global::Plugin.Device.ClientTools.RemoteSoftwareCenter.RemoteSoftwareCenterViewBase
	{
		/// <summary>
		/// Written into Update.Source when rows are built, and compared again in install to decide
		/// which remote action installs a row's checked devices.
		/// </summary>
		private const string WUUpdateSource = "Windows Update";
		private const string CMUpdateSource = "ConfigMgr";
		private readonly IPluginServiceProvider _serviceProvider;
		private readonly IList<ConfigMgrObject> _computers;
		private readonly string _smsProvider;
		private readonly string _siteCode;
		/// <summary>
		/// Maps an error message to its Error row, so every device failing with the same message
		/// shares one row; it is cleared at the start of each refresh.
		/// </summary>
		private Dictionary<string, Error> dictErrors = new Dictionary<string, Error>();
		/// <summary>
		/// Client of the most recent refresh, assigned only on the UI thread; any result callback
		/// whose client differs returns without touching the view.
		/// </summary>
		private IObvilixClient _activeClient;
		/// <summary>
		/// Names of computers that produced an update or an error; after a refresh, computers not
		/// in this list are reported under "No software updates found".
		/// </summary>
		private List<string> _itemsFound = new List<string>();

		public SoftwareUpdatesView(IPluginServiceProvider serviceProvider, IList<ConfigMgrObject> computers, string smsProvider, string siteCode, ObvilixLicenseStatus enterpriseLicenseStatus, IAnalyticsClient analyticsClient)
			: base(smsProvider, siteCode, analyticsClient, true, enterpriseLicenseStatus)
		{
			_serviceProvider = serviceProvider;
			_computers = computers;
			_smsProvider = smsProvider;
			_siteCode = siteCode;

			Name = "Software Updates";
			ImageResourceKey = "SoftwareUpdatesIcon";
			Button1Commands = new List<IButtonCommand>
			{
				new ButtonCommand
				{
					Name = "Install",
					Command = new Command(install, true)
				}
			};

			RefreshCommand = new RelayCommand(Refresh);
		}

		public List<string> ItemsFound
		{
			get { return _itemsFound; }
			set { SetProperty(ref _itemsFound, value); }
		}

		public override ICommand RefreshCommand { get; }

		/// <summary>
		/// The remote queries run on a separate thread so the UI stays responsive; IsBackground
		/// keeps that thread from holding the process open at exit.
		/// </summary>
		public override void Refresh()
		{
			HasRefreshed = true;

			base.Refresh();

			new Thread(refreshBackground) { IsBackground = true }
				.Start();
		}

		/// <summary>
		/// Each refresh gets its own client, which becomes its identity for the stale-result
		/// checks. Any exception from the core is shown as an Error row. Executing is cleared only
		/// if this client is still active, so a slow older refresh cannot end the busy state of a
		/// newer one.
		/// </summary>
		private async void refreshBackground()
		{
			var client = _serviceProvider.ClientFactory.CreateClient();
			try
			{
				await refreshBackgroundCore(client);
			}
			catch (Exception ex)
			{
				_serviceProvider.UiDispatcher.Invoke(() => Errors.Add(new Error { ErrorMessage = ex.Message }));
			}
			finally
			{
				if (client == _activeClient)
				{
					Executing = false;
				}
			}
		}

		private async Task refreshBackgroundCore(IObvilixClient client)
		{
			Executing = true;

			// Clearing the collections and claiming _activeClient happen in one UI-thread step, so
			// callbacks from an earlier client that run after this point see a mismatch and are
			// ignored.
			_serviceProvider.UiDispatcher.Invoke(() =>
			{
				_activeClient = client;
				Items.Clear();
				Errors.Clear();
				dictErrors.Clear();
				ItemsFound.Clear();

				if (!DisabledDueToLicense)
				{
					IsMainContentEnabled = true;
				}
			});

			var listCM = new List<Dictionary<string, object>>();
			var listCoM = new List<Dictionary<string, object>>();

			// ActionError reports failures as events rather than as result envelopes; its handler
			// adds them to the same grouped Error rows.
			client.ActionError += Client_ActionError;
			client.ActionComplete += Client_ActionComplete;

			var idList = new List<string>();
			foreach (var computer in _computers) { idList.Add(computer.ResourceID.ToString()); }

			// One site-server call covers all devices. If it fails, the returned list is empty and
			// every device takes the ConfigMgr path below.
			var comWorkloads = await SoftwareUpdatesAreComanaged(idList, client);

			foreach (var cco in _computers)
			{
				// A device whose workloads include the "Windows Update policies" key is queried
				// through the Windows Update Agent with a filter for software that is neither
				// installed nor hidden. Every other device, including one with no workload entry,
				// is queried through the ConfigMgr client by ResourceID, name and IP.
				// SingleOrDefault throws if two entries share a ResourceId, and refreshBackground
				// shows that exception as an error.
				var isComanaged = comWorkloads.SingleOrDefault(x => x.ResourceId == cco.ResourceID.ToString());

				if (isComanaged != null && isComanaged.Workloads.ContainsKey("Windows Update policies"))
				{
					listCoM.Add(new Dictionary<string, object>
					{
						{ "ComputerName", cco.Name },
						{ "Criteria", "IsInstalled=0 and Type='Software' and IsHidden=0" }
					});
				}
				else
				{
					listCM.Add(new Dictionary<string, object>
					{
						{ "ResourceID", cco.ResourceID },
						{ "ComputerName", cco.Name },
						{ "IPAddress", cco.IpAddress }
					});
				}
			}

			// The two sources are queried one after the other, so ConfigMgr rows appear before
			// Windows Update rows.
			if (listCM.Count > 0)
			{
				await CollectCMSUpdateInfo(client, listCM);
			}

			if (listCoM.Count > 0)
			{
				await CollectWUpdateInfo(client, listCoM);
			}

			// A newer refresh took over during the awaits, so the not-found report is skipped for
			// this one.
			if (client != _activeClient)
			{
				return;
			}

			// The count comparison is a shortcut; the name check decides which devices are listed.
			// For example, with 3 computers and 2 names in ItemsFound, only the missing computer
			// goes into the error.
			if (_computers.Count != ItemsFound.Count)
			{
				var noFound = new Error { ErrorMessage = "No software updates found" };
				foreach (var computer in _computers)
				{
					if (!ItemsFound.Contains(computer.Name))
					{
						noFound.Devices.Add(new ErrorDevice
						{
							ComputerName = computer.Name,
							IP = computer.IpAddress,
							Domain = "",
							ResourceID = computer.ResourceID
						});
					}
				}

				if (noFound.Devices.Any())
				{
					_serviceProvider.UiDispatcher.Invoke(() => Errors.Add(noFound));
				}
			}
		}

		/// <summary>
		/// One RunAction call carries every device. Each result envelope holds a single update for
		/// a single device. dictUpdates is local to this call, so a ConfigMgr row and a Windows
		/// Update row with the same ID stay separate.
		/// </summary>
		internal async Task CollectCMSUpdateInfo(IObvilixClient client, List<Dictionary<string, object>> listCM)
		{
			var dictUpdates = new Dictionary<string, Update>();

			var results = await client.RunAction("ConfigMgrClient", "MissingSoftwareUpdates", listCM, null, null);

			foreach (var r in results)
			{
				if (r?.Result?.IsSuccessful ?? false)
				{
					var update = r.Result.Result as CCM_SoftwareUpdate;

					_serviceProvider.UiDispatcher.Invoke(() =>
					{
						// The stale check runs inside the dispatcher call because _activeClient
						// only changes on the UI thread.
						if (client != _activeClient)
						{
							return;
						}
						Update updateEntry;

						// The first device reporting an update ID creates the row, and later
						// devices are added as children. For example, update X missing on A and B
						// gives one row with two devices.
						if (!dictUpdates.TryGetValue(update.UpdateID, out updateEntry))
						{
							CreateNewCMRecord(update, dictUpdates, r);
						}
						else
						{
							updateEntry.Items.Add(new Device(this)
							{
								ResourceID = r.InputParameters["ResourceID"] as uint?,
								ComputerName = r.InputParameters["ComputerName"]?.ToString(),
								EvaluationState = (EvaluationState)update.EvaluationState.Value,
								ErrorCode = update.ErrorCode,
								ComplianceState = (ComplianceState)update.ComplianceState.Value,
								PercentComplete = update.PercentComplete,
								Parent = updateEntry,
								Parameters = r.InputParameters,
							});
						}

						// Counting the computer here keeps it out of the "No software updates
						// found" error.
						if (!ItemsFound.Contains(r.InputParameters["ComputerName"]?.ToString()))
						{
							ItemsFound.Add(r.InputParameters["ComputerName"]?.ToString());
						}
					});
				}
				else
				{
					_serviceProvider.UiDispatcher.Invoke(() =>
					{
						if (client != _activeClient)
						{
							return;
						}
						CreateErrorRecord(r);
					});
				}
			}
		}

		/// <summary>
		/// Follows the same grouping as CollectCMSUpdateInfo. The Windows Update Agent result
		/// carries no client state, so the device rows get Unknown states, zero error code and
		/// progress, and no ResourceID.
		/// </summary>
		internal async Task CollectWUpdateInfo(IObvilixClient client, List<Dictionary<string, object>> listCoM)
		{
			var dictUpdates = new Dictionary<string, Update>();

			var results = await client.RunAction("WindowsUpdateAgent", "GetUpdates", listCoM, null, null);

			client.ActionComplete += Client_ActionComplete;

			foreach (var r in results)
			{
				if (r?.Result?.IsSuccessful ?? false)
				{
					var update = r.Result.Result as WindowsUpdateInfo;

					_serviceProvider.UiDispatcher.Invoke(() =>
					{
						if (client != _activeClient)
						{
							return;
						}
						Update updateEntry;

						if (!dictUpdates.TryGetValue(update.Id, out updateEntry))
						{
							CreateNewWURecord(update, dictUpdates, r);
						}
						else
						{
							updateEntry.Items.Add(new Device(this)
							{
								ComputerName = r.InputParameters["ComputerName"]?.ToString(),
								EvaluationState = EvaluationState.Unknown,
								ErrorCode = 0,
								ComplianceState = ComplianceState.Unknown,
								PercentComplete = 0,
								Parent = updateEntry,
								Parameters = r.InputParameters,
							});
						}

						if (!ItemsFound.Contains(r.InputParameters["ComputerName"]?.ToString()))
						{
							ItemsFound.Add(r.InputParameters["ComputerName"]?.ToString());
						}
					});
				}
				else
				{
					_serviceProvider.UiDispatcher.Invoke(() =>
					{
						if (client != _activeClient)
						{
							return;
						}
						CreateErrorRecord(r);
					});
				}
			}
		}

		/// <summary>
		/// Called only on the UI thread, and only after TryGetValue has found no row for this ID,
		/// because dictUpdates.Add throws on a duplicate key. An empty URL leaves the link target
		/// null.
		/// </summary>
		private void CreateNewWURecord(WindowsUpdateInfo update, Dictionary<string, Update> dictUpdates, ObvilixResultEnvelope item)
		{
			var updateEntry = new Update(this)
			{
				Id = update.Id,
				Name = update.Title,
				Publisher = update.Publisher,
				ArticleID = update.ArticleId,
				Source = WUUpdateSource,
				Url = new ClickableUri()
				{
					Uri = string.IsNullOrEmpty(update.URL) ? null : new Uri(update.URL),
					DisplayText = update.ArticleId
				},
			};

			updateEntry.Items.Add(new Device(this)
			{
				ComputerName = item.InputParameters["ComputerName"]?.ToString(),
				EvaluationState = EvaluationState.Unknown,
				ErrorCode = 0,
				ComplianceState = ComplianceState.Unknown,
				PercentComplete = 0,
				Parent = updateEntry,
				Parameters = item.InputParameters,
			});

			dictUpdates.Add(update.Id, updateEntry);

			Items.Add(updateEntry);
		}

		/// <summary>
		/// Same as CreateNewWURecord, except that state, error code and progress come from the
		/// ConfigMgr update. ResourceID is read as uint? and is null when the stored value is not a
		/// uint.
		/// </summary>
		private void CreateNewCMRecord(CCM_SoftwareUpdate update, Dictionary<string, Update> dictUpdates, ObvilixResultEnvelope item)
		{
			var updateEntry = new Update(this)
			{
				Id = update.UpdateID,
				Name = update.Name,
				Publisher = update.Publisher,
				ArticleID = update.ArticleID,
				Source = CMUpdateSource,
				Url = new ClickableUri()
				{
					Uri = string.IsNullOrEmpty(update.URL) ? null : new Uri(update.URL),
					DisplayText = update.ArticleID
				},
			};

			updateEntry.Items.Add(new Device(this)
			{
				ResourceID = item.InputParameters["ResourceID"] as uint?,
				ComputerName = item.InputParameters["ComputerName"]?.ToString(),
				EvaluationState = (EvaluationState)update.EvaluationState.Value,
				ErrorCode = update.ErrorCode,
				ComplianceState = (ComplianceState)update.ComplianceState.Value,
				PercentComplete = update.PercentComplete,
				Parent = updateEntry,
				Parameters = item.InputParameters,
			});

			dictUpdates.Add(update.UpdateID, updateEntry);

			Items.Add(updateEntry);
		}

		/// <summary>
		/// Failed envelopes are grouped by ErrorMessage. A computer already listed under the same
		/// message is not added twice. ResourceID is optional because Windows Update inputs do not
		/// include it. The IP is always "n/a" and the domain is empty.
		/// </summary>
		internal void CreateErrorRecord(ObvilixResultEnvelope item)
		{
			var computerName = item.InputParameters["ComputerName"] as string;

			var ip = "n/a";
			var resourceID = item.InputParameters.TryGetValue("ResourceID", out var rid) ? rid as uint? : null;
			string domain = "";

			var errorDevice = new ErrorDevice()
			{
				ComputerName = computerName,
				Domain = domain,
				IP = ip,
				ResourceID = resourceID
			};

			if (dictErrors.ContainsKey(item.Result.ErrorMessage))
			{
				if (!dictErrors[item.Result.ErrorMessage].Devices.Any(d => d.ComputerName == errorDevice.ComputerName))
				{
					dictErrors[item.Result.ErrorMessage].Devices.Add(errorDevice);
				}
			}
			else
			{
				var error = new Error
				{
					ErrorMessage = item.Result.ErrorMessage,
					ErrorUrl = item.Result.ErrorUrl
				};

				error.Devices.Add(errorDevice);

				dictErrors.Add(item.Result.ErrorMessage, error);

				Errors.Add(error);
			}

			// An errored computer also counts as found, so it is not reported a second time as
			// having no updates.
			if (!ItemsFound.Contains(computerName))
			{
				ItemsFound.Add(computerName);
			}
		}

		/// <summary>
		/// Sends a single parameter set holding all resource IDs plus the site's provider and code.
		/// Failed envelopes are dropped, and the devices they covered end up treated as not
		/// co-managed.
		/// </summary>
		internal async Task<IEnumerable<ComanagedWorkloads>> SoftwareUpdatesAreComanaged(List<string> resourceIds, IObvilixClient client)
		{
			List<ComanagedWorkloads> outp;

			var parameters = new List<Dictionary<string, object>>
				{
					new Dictionary<string, object>
					{
						{ "ResourceIDs", resourceIds },
						{ "SmsProvider", _smsProvider },
						{ "SiteCode", _siteCode }
					}
				};

			outp = new List<ComanagedWorkloads>();

			var serviceResult = await client.RunAction("ConfigMgrServer", "GetComanagedWorkloads", parameters, null, null);

			client.ActionComplete += Client_ActionComplete;

			foreach (var r in serviceResult)
			{
				if (r?.Result?.IsSuccessful ?? false)
				{
					outp.Add(r.Result.Result as ComanagedWorkloads);
				}
			}

			return outp;
		}

		/// <summary>
		/// Marshals onto the application dispatcher because the client may raise this event on a
		/// worker thread.
		/// </summary>
		private void Client_ActionComplete(object sender, ObvilixActionCompleteEventArgs e)
		{
			Application.Current.Dispatcher.Invoke(() =>
			{
				IsMainContentEnabled = true;
			});
		}

		/// <summary>
		/// Events from a client other than the active one are ignored. ResourceID may arrive as any
		/// type, so it is turned into a string and parsed.
		/// </summary>
		private void Client_ActionError(object sender, ObvilixActionErrorEventArgs e)
		{
			Application.Current.Dispatcher.Invoke(() =>
			{
				if (sender != _activeClient)
				{
					return;
				}
				var computerName = e.InputParameters.TryGetValue("ComputerName", out var cn) ? cn?.ToString() : null;
				var resourceID = e.InputParameters.TryGetValue("ResourceID", out var rid) ? rid?.ToString() : null;

				var ip = "n/a";
				var intResourceID = default(uint?);
				string domain = "";

				// For example, "16777220" becomes 16777220; a missing or non-numeric value leaves
				// ResourceID null.
				if (uint.TryParse(resourceID, out uint parsedResourceID))
				{
					intResourceID = parsedResourceID;
				}

				var errorDevice = new ErrorDevice()
				{
					ComputerName = computerName,
					Domain = domain,
					IP = ip,
					ResourceID = intResourceID
				};

				if (dictErrors.ContainsKey(e.ErrorMessage))
				{
					dictErrors[e.ErrorMessage].Devices.Add(errorDevice);
				}
				else
				{
					var error = new Error
					{
						ErrorMessage = e.ErrorMessage,
						ErrorUrl = e.ErrorURL
					};
					error.Devices.Add(errorDevice);

					dictErrors.Add(e.ErrorMessage, error);

					Errors.Add(error);
				}

				if (!ItemsFound.Contains(computerName))
				{
					ItemsFound.Add(computerName);
				}
			});
		}

		/// <summary>
		/// Gathers the checked devices per computer name, separately for each source. For example,
		/// A checked under ConfigMgr updates X and Y gives cmUpdates["A"] = [X, Y]. Rows with any
		/// other source are ignored. The ConfigMgr install window is awaited before the Windows
		/// Update one is opened.
		/// </summary>
		public async void install()
		{
			var cmUpdates = new Dictionary<string, List<string>>();
			var wuUpdates = new Dictionary<string, List<string>>();

			foreach (Update u in Items)
			{
				if (u.Source == CMUpdateSource)
				{
					foreach (Device d in u.Items)
					{
						if (d.IsChecked.GetValueOrDefault())
						{
							if (cmUpdates.ContainsKey(d.ComputerName))
							{
								cmUpdates[d.ComputerName].Add(u.Id);
							}
							else
							{
								cmUpdates.Add(d.ComputerName, new List<string> { u.Id });
							}
						}
					}
				}
				else if (u.Source == WUUpdateSource)
				{
					foreach (Device d in u.Items)
					{
						if (d.IsChecked.GetValueOrDefault())
						{
							if (wuUpdates.ContainsKey(d.ComputerName))
							{
								wuUpdates[d.ComputerName].Add(u.Id);
							}
							else
							{
								wuUpdates.Add(d.ComputerName, new List<string> { u.Id });
							}
						}
					}
				}
			}

			if (cmUpdates.Count > 0)
			{
				await InstallCMUpdates(cmUpdates);
			}

			if (wuUpdates.Count > 0)
			{
				await InstallWUUpdates(wuUpdates);
			}
		}

		/// <summary>
		/// Builds one parameter set per computer. The sets count distinct names and IDs for the
		/// label; for example, A:[X,Y] and B:[X] reads "2 update(s) on 2 device(s)". The window is
		/// shown before RunAction starts, and its progress is left to the window rather than
		/// awaited.
		/// </summary>
		private async Task InstallCMUpdates(Dictionary<string, List<string>> cmUpdates)
		{
			var parameters = new List<Dictionary<string, object>>();

			var hostnames = new HashSet<string>();
			var updateIds = new HashSet<string>();

			foreach (var kvp in cmUpdates)
			{
				hostnames.Add(kvp.Key);

				foreach (var upd in kvp.Value)
				{
					updateIds.Add(upd);
				}

				parameters.Add(new Dictionary<string, object>
				{
					{ "ComputerName", kvp.Key },
					{ "SoftwareUpdateIDs", kvp.Value },
				});
			}

			var twoGrid = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();

			twoGrid.Title = "Install Updates";
			twoGrid.TopLabel = $"Initiating installation of {updateIds.Count} update(s) on {hostnames.Count} device(s)";
			twoGrid.SmsProvider = _smsProvider;
			twoGrid.SiteCode = _siteCode;

			await twoGrid.Show();

			twoGrid.RunAction("ConfigMgrClient", "InstallSoftwareUpdatesByID", parameters);
		}

		/// <summary>
		/// The Windows Update Agent action needs the same search criteria used by the query, plus
		/// the chosen IDs under "updates".
		/// </summary>
		private async Task InstallWUUpdates(Dictionary<string, List<string>> wuUpdates)
		{
			var parameters = new List<Dictionary<string, object>>();

			var hostnames = new HashSet<string>();
			var updateIds = new HashSet<string>();

			foreach (var kvp in wuUpdates)
			{
				hostnames.Add(kvp.Key);

				foreach (var upd in kvp.Value)
				{
					updateIds.Add(upd);
				}

				parameters.Add(new Dictionary<string, object>
				{
					{ "ComputerName", kvp.Key },
					{ "Criteria", "IsInstalled=0 and Type='Software' and IsHidden=0" },
					{ "updates", kvp.Value },
				});
			}

			var twoGrid = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();

			twoGrid.Title = "Install Updates";
			twoGrid.TopLabel = $"Initiating installation of {updateIds.Count} update(s) on {hostnames.Count} device(s)";
			twoGrid.SmsProvider = _smsProvider;
			twoGrid.SiteCode = _siteCode;

			await twoGrid.Show();

			twoGrid.RunAction("WindowsUpdateAgent", "DownloadAndInstallSelectUpdates", parameters);
		}
	}
}
