/*
 * Lets a console user launch a chosen tool against the clients of the selected software updates,
 * split by compliance state. The console entry point Execute(sender, …) gathers each selected
 * update's CI_ID, name and present/missing counts into InputParameters. After a licence and
 * permission check on the target tool, it hands them to the plugin executor under this plugin's
 * own PluginId. Execute(InputParameters) turns those rows into totals on the state launcher view
 * model and shows a window. When the user runs the command, RunAction moves the work to a
 * background thread, where RunActionBackground queries WMI per update, merges the matching clients
 * by ResourceID and starts the target tool with one entry per client. _inputParameters and _window
 * are set in Execute(InputParameters) and read by RunActionBackground, so that call must come
 * first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Microsoft.ConfigurationManagement.AdminConsole;
using Microsoft.ConfigurationManagement.AdminConsole.Schema;
using ActionDescription = Microsoft.ConfigurationManagement.AdminConsole.Schema.ActionDescription;
using Microsoft.ConfigurationManagement.ManagementProvider;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.StateLauncher;
using Obvilix.Core.ConsoleExtension.XML;
using Obvilix.Windows.Input;

namespace Obvilix.Core.ConsoleExtension.Plugin.SoftwareUpdateLauncher
{
	internal class SoftwareUpdateLauncherPlugin : DeviceLauncherBasePlugin
	{
		private readonly IDeviceUtilities _deviceUtilities;
		private readonly IPluginLoader _pluginLoader;
		private readonly IPluginServiceProvider<SoftwareUpdateLauncherPlugin> _pluginServiceProvider;
		private readonly IStateLauncherViewModel<SoftwareUpdate> _stateLauncherViewModel;
		/// <summary>
		/// Kept so the background run can reuse the site code, site server and tool metadata.
		/// </summary>
		private InputParameters _inputParameters;
		/// <summary>
		/// Closed by RunActionBackground through the UI dispatcher once the launch finishes or
		/// fails.
		/// </summary>
		private StateLauncherView _window;

		public SoftwareUpdateLauncherPlugin(
			IToolPermissionCache toolPermissionCache,
			IDeviceUtilities deviceUtilities,
			ILicenseCache licenseCache,
			IPluginLoader pluginLoader,
			IPluginServiceProvider<SoftwareUpdateLauncherPlugin> pluginServiceProvider,
			IStateLauncherViewModel<SoftwareUpdate> stateLauncherViewModel) :
			base(licenseCache, pluginServiceProvider.Logger, toolPermissionCache)
		{
			_deviceUtilities = deviceUtilities;
			_pluginLoader = pluginLoader;
			_pluginServiceProvider = pluginServiceProvider;
			_stateLauncherViewModel = stateLauncherViewModel;
		}

		/// <summary>
		/// Fixed GUID that the console entry point passes to the executor to start this plugin.
		/// </summary>
		public string PluginId
		{
			get { return "8ed6b7a7-d200-4819-9c70-67f7eff10f09"; }
		}

		public override string DisplayName
		{
			get { return "Software Update Launcher"; }
		}

		/// <summary>
		/// Returns early, only logging, when there is no result object, when DisplayDescription
		/// does not deserialize into ConsoleMetadata, or when that metadata lacks a ToolId. "End"
		/// is logged only when the try block completes or throws, not after those early returns.
		/// </summary>
		public override async void Execute(object sender, ScopeNode scopeNode, ActionDescription action,
			IResultObject resultObject,
			PropertyDataUpdated dataUpdatedDelegate, Status status)
		{
			try
			{
				_pluginServiceProvider.Logger.BeginScope(nameof(Execute));
				_pluginServiceProvider.Logger.LogDebug("Start");

				if (resultObject == null)
				{
					_pluginServiceProvider.Logger.LogDebug("Result object was null for {ToolName} tool.",
						action.DisplayName);
					return;
				}

				//------------------------------------------------------------
				// Get tool metadata
				//------------------------------------------------------------
				if (!ConsoleMetadata.TryDeserialize(out ConsoleMetadata consoleMetadata, action.DisplayDescription))
				{
					_pluginServiceProvider.Logger.LogError(
						"Failed to deserialize console metadata for {ToolName}: {ToolMetadata}", action.DisplayName,
						action.DisplayDescription);
					return;
				}

				if (!consoleMetadata.ToolId.HasValue)
				{
					_pluginServiceProvider.Logger.LogError(
						"The console metadata for {ToolName} does not include the ID of the tool to launch.",
						action.DisplayName);
					return;
				}

				// Site code and provider server come from the console connection's named values; a
				// non-string value becomes null through the as cast.
				InputParameters parameters = new InputParameters
				{
					ActionDisplayName = action.DisplayName,
					PluginGuid = consoleMetadata.ToolId,
					PluginMetadata = consoleMetadata.ToolMetadata,
					SiteCode = resultObject.ConnectionManager.NamedValueDictionary["ConnectedSiteCode"] as string,
					SiteServer =
						resultObject.ConnectionManager.NamedValueDictionary["ProviderMachineName"] as string
				};

				// Enumerating the result object gives one row per selected update; the NumPresent
				// and NumMissing values are summed later by Execute(InputParameters).
				foreach (IResultObject resultObj in resultObject)
				{
					var dictionary = new Dictionary<string, object>
					{
						{ "CI_ID", resultObj["CI_ID"].ObjectValue },
						{ "LocalizedDisplayName", resultObj["LocalizedDisplayName"].ObjectValue },
						{ "NumPresent", resultObj["NumPresent"].ObjectValue },
						{ "NumMissing", resultObj["NumMissing"].ObjectValue },
					};

					parameters.Parameters.Add(dictionary);
				}

				//------------------------------------------------------------
				// Check Permissions
				//------------------------------------------------------------
				if (!await ValidateLicenseAndPermission(consoleMetadata.ToolId.Value))
				{
					// The check uses the target tool's id (ToolId), not this plugin's own
					// PluginId.
					_pluginServiceProvider.MessageBoxService.Show("Insufficient Permission to run " + action.DisplayName,
						"Error");
					return;
				}

				// The target tool's id travels inside the parameters as PluginGuid, while the
				// executor is started with this plugin's id.
				_pluginServiceProvider.Logger.LogDebug("Starting process");

				//------------------------------------------------------------
				//Run Tool
				//------------------------------------------------------------
				await _pluginServiceProvider.PluginExecutor.Start(Guid.Parse(PluginId), parameters);
			}
			catch (Exception ex)
			{
				_pluginServiceProvider.Logger.LogError(ex, "Failed to execute:");
				_pluginServiceProvider.MessageBoxService.Show(ex.Message, "Error");
			}

			_pluginServiceProvider.Logger.LogDebug("End");
		}

		/// <summary>
		/// Builds the summary window from the rows collected by the console entry point and returns
		/// without waiting for the user; the tool itself is launched later through the command.
		/// </summary>
		public override Task Execute(InputParameters parameters)
		{
			_inputParameters = parameters;

			uint successCount = 0;
			uint inProgressCount = 0;
			long errorCount = 0;

			_stateLauncherViewModel.ToolId = parameters.PluginGuid;
			// ToolId.Value throws if PluginGuid is null; the console entry point only forwards
			// metadata that has a ToolId.
			_stateLauncherViewModel.ToolName =
				_pluginLoader.Get(_stateLauncherViewModel.ToolId.Value).Plugin.DisplayName;

			// The collection total is read once and used for every update's "Other" figure.
			int totalClients = GetClientCount(parameters.SiteCode, parameters.SiteServer);

			// Each row has its own try, so a row with missing or non-uint values is logged and
			// skipped while the others still count; a deployment added before a failing cast stays
			// in the list.
			foreach (IDictionary<string, object> item in parameters.Parameters)
				try
				{
					_stateLauncherViewModel.Deployments.Add(new SoftwareUpdate
					{
						CI_ID = item["CI_ID"].ToString(),
						LocalizedDisplayName = item["LocalizedDisplayName"].ToString()
					});

					// Unboxing needs the values to be boxed uint exactly; any other numeric type
					// throws into the catch.
					var ciSuccessCount = (uint)item["NumPresent"];
					var ciInProgressCount = (uint)item["NumMissing"];

					successCount = successCount + ciSuccessCount;
					inProgressCount = inProgressCount + ciInProgressCount;

					// int minus uint is computed as long, so the result can go below zero.
					// Example: 100 clients, 60 present, 25 missing gives 15 other.
					long ciErrorCount = totalClients - (ciSuccessCount + ciInProgressCount);
					errorCount = errorCount + ciErrorCount;

					// With a single row this name stays as the title; with more rows it is
					// replaced just below.
					_stateLauncherViewModel.DeploymentName = item["LocalizedDisplayName"].ToString();
				}
				catch (Exception ex)
				{
					_pluginServiceProvider.Logger.LogError(ex,
						"Execute() - Skipping " + item["CI_ID"]?.ToString());
				}

			if (parameters.Parameters.Count > 1)
				_stateLauncherViewModel.DeploymentName = "Multiple Update Groups";

			// Relabels the generic state view for compliance: present counts show as Compliant,
			// missing counts as Required and the remainder as Other, with the two unused states
			// hidden.
			_stateLauncherViewModel.ErrorLabel = "Other";
			_stateLauncherViewModel.InProgressLabel = "Required";
			_stateLauncherViewModel.SuccessLabel = "Compliant";
			_stateLauncherViewModel.RequirementsNotMetVisible = false;
			_stateLauncherViewModel.UnknownVisible = false;
			_stateLauncherViewModel.SuccessCount = (int)successCount;
			_stateLauncherViewModel.InProgressCount = (int)inProgressCount;
			_stateLauncherViewModel.ErrorCount = (int)errorCount;
			// The command starts with CanExecute false, and RunAction is its handler.
			_stateLauncherViewModel.Command = new Command(RunAction, false);

			// Show returns at once, so this method completes while the window stays open.
			_window = new StateLauncherView
			{
				DataContext = _stateLauncherViewModel
			};
			_window.Show();

			return Task.CompletedTask;
		}

		/// <summary>
		/// Connects to the site's WMI namespace, for example \\srv\root\sms\site_ABC for server srv
		/// and code ABC. It returns MemberCount of the first matching collection row, or 0 when
		/// none match. Connection or query failures propagate to the caller.
		/// </summary>
		private int GetClientCount(string siteCode, string computerName)
		{
			var ms = new ManagementScope($"\\\\{computerName}\\root\\sms\\site_{siteCode}");
			ms.Connect();
			var oq = new ObjectQuery("select * from SMS_Collection where CollectionID='SMSDM003'");
			var searcher = new ManagementObjectSearcher(ms, oq);
			searcher.Options.Timeout = TimeSpan.FromMinutes(20);
			foreach (ManagementObject resultObj in searcher.Get().Cast<ManagementObject>()) return Convert.ToInt32(resultObj["MemberCount"]);

			return 0;
		}

		/// <summary>
		/// Backslashes are escaped before quotes; reversing the order would double the backslash
		/// added for each quote. Example: a'b becomes a\'b. Null stays null.
		/// </summary>
		private static string EscapeWql(string value)
		{
			return value?.Replace("\\", "\\\\").Replace("'", "\\'");
		}

		/// <summary>
		/// Disables the command and flags execution on the UI thread, then leaves the WMI queries
		/// to a background thread so the window stays responsive.
		/// </summary>
		private void RunAction()
		{
			_stateLauncherViewModel.Command.CanExecute = false;
			_stateLauncherViewModel.Executing = true;

			// IsBackground lets the process exit without waiting for this thread.
			var t = new Thread(RunActionBackground) { IsBackground = true };
			t.Start();
		}

		/// <summary>
		/// Picks clients by the states the user ticked and launches the target tool for them. Per
		/// update, InProgress or Error runs the Status=2 query, Success or Error runs the Status=3
		/// query, and Error also reads the members of collection 'SMSDM003'.
		/// </summary>
		private async void RunActionBackground()
		{
			try
			{
				// Description takes the window title, so several updates launch as "Multiple
				// Update Groups".
				var parameters = new InputParameters
				{
					Description = _stateLauncherViewModel.DeploymentName,
					PluginGuid = _stateLauncherViewModel.ToolId,
					PluginMetadata = _inputParameters.PluginMetadata,
					SiteCode = _inputParameters.SiteCode,
					SiteServer = _inputParameters.SiteServer
				};

				var ms = new ManagementScope(
					$"\\\\{_inputParameters.SiteServer}\\root\\sms\\site_{_inputParameters.SiteCode}");
				ms.Connect();

				// All three maps are keyed by ResourceID and shared across updates, so a client
				// matching several updates or states is listed once, using the first object built
				// for it.
				var successClients = new Dictionary<uint, ConfigMgrObject>();
				var inProgressClients = new Dictionary<uint, ConfigMgrObject>();
				var selectedClients = new Dictionary<uint, ConfigMgrObject>();

				foreach (SoftwareUpdate deployment in _stateLauncherViewModel.Deployments)
				{
					// Status=2 clients are gathered under Error even when InProgress is unticked,
					// because the Error pass needs them in order to exclude them.
					if (_stateLauncherViewModel.InProgress || _stateLauncherViewModel.Error)
					{
						var inProgressOq = new ObjectQuery(
							$"select SMS_R_System.* from SMS_R_System JOIN SMS_UpdateComplianceStatus ON SMS_R_System.ResourceID=SMS_UpdateComplianceStatus.MachineID where CI_ID='{EscapeWql(deployment.CI_ID)}' and Status=2");
						var inProgressSearcher = new ManagementObjectSearcher(ms, inProgressOq);
						inProgressSearcher.Options.Timeout = new TimeSpan(0, 20, 0);

						foreach (ManagementObject inProgressResultObj in inProgressSearcher.Get().Cast<ManagementObject>())
						{
							var resourceId = (uint)inProgressResultObj["ResourceID"];

							var configMgrObject = new ConfigMgrObject
							{
								ResourceID = resourceId,
								Name = _deviceUtilities.GetComputerFqdn(inProgressResultObj),
								IpAddress = _deviceUtilities.GetComputerIp(inProgressResultObj)
							};

							if (!inProgressClients.ContainsKey(resourceId)) inProgressClients.Add(resourceId, configMgrObject);

							if (_stateLauncherViewModel.InProgress && !selectedClients.ContainsKey(resourceId))
								selectedClients.Add(resourceId, configMgrObject);
						}
					}

					if (_stateLauncherViewModel.Success || _stateLauncherViewModel.Error)
					{
						var successOq = new ObjectQuery(
							$"select SMS_R_System.* from SMS_R_System JOIN SMS_UpdateComplianceStatus ON SMS_R_System.ResourceID=SMS_UpdateComplianceStatus.MachineID where CI_ID='{EscapeWql(deployment.CI_ID)}' and Status=3");
						var successSearcher = new ManagementObjectSearcher(ms, successOq);
						successSearcher.Options.Timeout = new TimeSpan(0, 20, 0);

						foreach (ManagementObject successResultObj in successSearcher.Get().Cast<ManagementObject>())
						{
							var resourceId = (uint)successResultObj["ResourceID"];

							var configMgrObject = new ConfigMgrObject
							{
								ResourceID = resourceId,
								Name = _deviceUtilities.GetComputerFqdn(successResultObj),
								IpAddress = _deviceUtilities.GetComputerIp(successResultObj)
							};
							if (!successClients.ContainsKey(resourceId)) successClients.Add(resourceId, configMgrObject);
							if (_stateLauncherViewModel.Success && !selectedClients.ContainsKey(resourceId))
								selectedClients.Add(resourceId, configMgrObject);
						}
					}

					// Selects collection members found in neither map. The collection query does
					// not depend on the update, so it reruns per update. Example: members 1–4 with
					// Status=2 {1} and Status=3 {2} adds 3 and 4.
					if (_stateLauncherViewModel.Error)
					{
						var errorOq = new ObjectQuery(
							$"select SMS_R_System.* from SMS_R_System JOIN SMS_FullCollectionMembership ON SMS_R_System.ResourceID=SMS_FullCollectionMembership.ResourceID where CollectionID = 'SMSDM003'");
						var errorSearcher = new ManagementObjectSearcher(ms, errorOq);
						errorSearcher.Options.Timeout = new TimeSpan(0, 20, 0);

						foreach (ManagementObject errorResultObj in errorSearcher.Get().Cast<ManagementObject>())
						{
							var resourceId = (uint)errorResultObj["ResourceID"];

							if (!successClients.ContainsKey(resourceId) && !inProgressClients.ContainsKey(resourceId))
							{
								var configMgrObject = new ConfigMgrObject
								{
									ResourceID = resourceId,
									Name = _deviceUtilities.GetComputerFqdn(errorResultObj),
									IpAddress = _deviceUtilities.GetComputerIp(errorResultObj)
								};

								if (!selectedClients.ContainsKey(resourceId))
									selectedClients.Add(resourceId, configMgrObject);
							}
						}
					}
				}

				// One dictionary per selected client, holding name, IP and ResourceID, in the
				// shape the launched tool receives.
				foreach (ConfigMgrObject configMgrObject in selectedClients.Values)
				{
					var dictionary = new Dictionary<string, object>
					{
						{ "ComputerName", configMgrObject.Name },
						{ "IPAddress", configMgrObject.IpAddress },
						{ "ResourceID", configMgrObject.ResourceID }
					};

					parameters.Parameters.Add(dictionary);
				}

				// Awaited on the background thread, so the window closes only after Start
				// completes or throws.
				await _pluginServiceProvider.PluginExecutor.Start(_stateLauncherViewModel.ToolId.Value, parameters);
			}
			catch (Exception exception)
			{
				_pluginServiceProvider.Logger.LogError(exception, "RunActionBackground()");
				_pluginServiceProvider.MessageBoxService.Show(exception.Message, "Error");
			}
			finally
			{
				// The window must be closed on the UI thread, which is why the dispatcher is used;
				// this runs after both success and failure.
				_pluginServiceProvider.UiDispatcher.Invoke(() => _window.Close());
			}
		}
	}
}
