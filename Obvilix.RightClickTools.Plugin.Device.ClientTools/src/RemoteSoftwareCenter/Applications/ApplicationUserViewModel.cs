/*
 * Builds the Software Center view for one user across a set of computers. A refresh looks up the
 * user's group SIDs through Active Directory and pairs the user SID and group SIDs with each
 * computer's ResourceID. It then asks the ConfigMgr server which applications are deployed to that
 * user. Progress results are grouped into Applications by application name, with one Device row
 * per computer, and errors are grouped by message into Errors. Computers are found through a
 * dictionary keyed by ResourceID text, built once in the constructor. Install and Uninstall do
 * nothing in this view.
 */
using Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.RightClickTools.Plugins.ActiveDirectory.Abstractions;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using Obvilix.Core.ConsoleExtension.Shared;
using System;
using System.Linq;
using System.IO;
using System.Windows.Media.Imaging;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.RemoteSoftwareCenter.Applications
{
	public class ApplicationUserViewModel : ApplicationUserBaseViewModel
	{
		private readonly IExpandableView _parentView;
		/// <summary>
		/// Keys each computer by its ResourceID as a string, the same form as DeviceResourceID in
		/// requests and results.
		/// </summary>
		private readonly Dictionary<string, ConfigMgrObject> _dictComputers = new Dictionary<string, ConfigMgrObject>();
		private readonly Dictionary<string, DeployedApplication> _dictApplications = new Dictionary<string, DeployedApplication>();
		private readonly Dictionary<string, Error> _dictErrors = new Dictionary<string, Error>();

		private readonly string _sid;
		private readonly string _userDomain;

		public string FullName => Name;

		public ApplicationUserViewModel(IPluginServiceProvider serviceProvider, IList<ConfigMgrObject> computers, string siteCode, string smsProvider, string userSid, string userDomain, string userName, IExpandableView parentView) : base(serviceProvider, computers, siteCode, smsProvider)
		{
			_userDomain = userDomain;
			Name = _userDomain + "\\" + userName;
			_sid = userSid;

			foreach (var device in computers)
		    {
				if(device.ResourceID != null)
				{
					if(!_dictComputers.ContainsKey(device.ResourceID.ToString()))
					{
						_dictComputers.Add(device.ResourceID.ToString(), device);
					}
				}				
		    }
			_parentView = parentView;
		}

		public override void Install()
        {

        }

        public override void Uninstall()
        {

        }

		public override void Refresh()
		{
			HasRefreshed = true;
			var thread = new Thread(RefreshBackground)
			{
				IsBackground = true
			};
			thread.Start();
		}

		/// <summary>
		/// Awaits the group lookup first, because its SIDs go into every UserDeviceRelationship.
		/// Only successful results count, each adding the Sid of its ADGroupHierarchy. Any
		/// exception ends the refresh silently, and Executing is reset in finally either way.
		/// </summary>
		private async void RefreshBackground()
		{
			Executing = true;
			try
			{

			Application.Current.Dispatcher.Invoke(() =>
			{
				ClearAppsAndErrors();
			});

			var client = ServiceProvider.ClientFactory.CreateClient();
			var task = await client.RunAction("ActiveDirectory", "GetAccountGroupMembership", new List<Dictionary<string, object>>()
			{
				new Dictionary<string, object>
				{
				{ "SamAccountName", Name },
				{ "Domain", _userDomain },
				{ "Recurse", true }
				}
			});

			var sids = new List<string>();
			foreach (var userResult in task)
			{
				if(userResult.Result.IsSuccessful == true)
				{
					var groups = userResult.Result.Result as ADGroupHierarchy;
					sids.Add(groups.Sid);
				}
				
			}

			List<UserDeviceRelationship> inputs = new List<UserDeviceRelationship>();
			foreach (var device in Computers)
			{
				if (device.ResourceID != null)
				{
					var dev = new UserDeviceRelationship()
					{
						DeviceResourceId = device.ResourceID.ToString(),
						UserSid = _sid,
						GroupSids = sids
					};

					inputs.Add(dev);
					
				}
			}

			// Handlers are attached only after the group lookup, so on this shared client they get
			// events from the deployment query, not from the Active Directory call.
			client.ActionProgress += Client_ActionProgress;
			client.ActionError += Client_ActionError;
			// One request carries every computer in its Users list, and progress results name
			// their computer through DeviceResourceID.
			_ = await client.RunAction("ConfigMgrServer", "GetApplicationsDeployedToUsers", new List<Dictionary<string, object>>()
			{
				new Dictionary<string, object>
				{
				{ "SmsProvider", SmsProvider },
				{ "SiteCode", SiteCode },
				{ "Users", inputs }
				}
			});
			}
			catch (Exception)
			{
			}
			finally
			{
				Executing = false;
			}
		}

		/// <summary>
		/// Clears each dictionary along with the collection it indexes; RefreshBackground calls
		/// this on the UI thread.
		/// </summary>
		public void ClearAppsAndErrors()
		{
			_dictErrors.Clear();
			Errors.Clear();

			Applications.Clear();
			_dictApplications.Clear();

		}

		/// <summary>
		/// An error event covers the whole request, so every computer in its Users list is recorded
		/// against the message, once per ComputerName. A ResourceID that does not parse becomes 0.
		/// </summary>
		private void Client_ActionError(object sender, ObvilixActionErrorEventArgs e)
		{
			Application.Current.Dispatcher.Invoke(() =>
			{
				var result = (Dictionary<string, object>)e.InputParameters;
				var users = result["Users"] as IEnumerable<UserDeviceRelationship>;
				foreach (var user in users)
				{
					// get value from resource id
					var compName = _dictComputers[user.DeviceResourceId].Name;
					var ip = _dictComputers[user.DeviceResourceId].IpAddress;
					uint.TryParse(user.DeviceResourceId, out var resourceID);
					var domain = "";

					var device = new ErrorDevice
					{
						ComputerName = compName,
						Domain = domain,
						IP = ip,
						ResourceID = resourceID
					};

					if (_dictErrors.ContainsKey(e.ErrorMessage))
					{
						if (!_dictErrors[e.ErrorMessage].Devices.Any(d => d.ComputerName == device.ComputerName))
						{
							_dictErrors[e.ErrorMessage].Devices.Add(device);
						}
					}
					else
					{
						var error = new Error
						{
							ErrorMessage = e.ErrorMessage,
							ErrorUrl = e.ErrorURL
						};
						error.Devices.Add(device);
						_dictErrors.Add(e.ErrorMessage, error);
						Errors.Add(error);
					}
				}

			});
		}

		/// <summary>
		/// Groups results by application Name. The first result for a name builds the group, with
		/// an icon read from a byte array, and every result adds a Device for the reporting
		/// computer. ResourceID is null when DeviceResourceID is empty and is otherwise parsed as a
		/// uint.
		/// </summary>
		private void Client_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
		{
			var application = e.Result as UserApplicationDeployment;

			Application.Current.Dispatcher.Invoke(() =>
			{
				if (_dictApplications.TryGetValue(application.Name, out var app))
				{
					// device
					var newItem = new Device(_parentView)
					{ 
						ComputerName = _dictComputers[application.DeviceResourceID].Name,
						IpAddress = _dictComputers[application.DeviceResourceID].IpAddress,
						
						Status = GetStatus(application.InstallationState),
					};
					newItem.ResourceID = string.IsNullOrEmpty(application.DeviceResourceID) ? null : new uint?(uint.Parse(application.DeviceResourceID));

					newItem.Parent = app;
					newItem.Parameters = (Dictionary<string, object>)e.InputParameters;

					_dictApplications[application.Name].Items.Add(newItem);
				}
				else
				{
					System.Windows.Media.Imaging.BitmapImage image = new System.Windows.Media.Imaging.BitmapImage();

					if (application.Icon != null)
					{

						var stream = new MemoryStream(application.Icon);
						image.BeginInit();
						image.StreamSource = stream;
						image.EndInit();
					}

					app = new DeployedApplication(_parentView)
					{
						ApplicationName = application.Name,
						DatePublished = application.AvailableDate,
						Publisher = application.Publisher,
						Description = application.Description,
						SWType = SWType.CCM_Application,
						Version = application.AppVersion,
						Icon = image
					};

					var first = new Device(_parentView)
					{
						ComputerName = _dictComputers[application.DeviceResourceID].Name,
						IpAddress = _dictComputers[application.DeviceResourceID].IpAddress,
						
						Status = GetStatus(application.InstallationState)
					};
					first.ResourceID = string.IsNullOrEmpty(application.DeviceResourceID) ? null : new uint?(uint.Parse(application.DeviceResourceID));

					first.Parent = app;
					first.Parameters = (Dictionary<string, object>)e.InputParameters;

					app.Items.Add(first);

					_dictApplications.Add(application.Name, app);
					Applications.Add(app);
				}
			});
		}
	}
}
