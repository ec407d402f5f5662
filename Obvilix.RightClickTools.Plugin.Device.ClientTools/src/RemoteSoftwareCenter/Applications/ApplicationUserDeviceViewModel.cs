/*
 * Builds the device-targeted Software Center view for a set of computers. A refresh asks each
 * computer's ConfigMgr client for its deployed applications and then for its deployed programs.
 * Progress events from both queries are merged into one Applications list, grouped by name, with
 * one Device row per computer. Failures from either query are grouped by error message into
 * Errors. Install and Uninstall gather the checked Device rows into action parameters and run them
 * through a two-grid results window. The two dictionaries index the Errors and Applications
 * collections and are changed only inside Dispatcher.Invoke calls, together with those
 * collections.
 */
using System.Threading;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;
using System;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Common.Collections;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.RightClickTools.Plugins.ActiveDirectory.Abstractions;
using System.IO;
using System.Windows.Media.Imaging;
using System.Linq;
using System.Collections.Generic;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.RemoteSoftwareCenter.Applications
{
    public class ApplicationUserDeviceViewModel : ApplicationUserBaseViewModel
	{
        /// <summary>
        /// Passed to every DeployedApplication and Device this view creates.
        /// </summary>
        private readonly IExpandableView _parentView;

        /// <summary>
        /// Cleared when a refresh starts. Set again when RefreshBackground finishes, or when both
        /// completion flags are set.
        /// </summary>
        private bool _enabled;
        private bool _appsComplete;
        private bool _prgComplete;

        /// <summary>
        /// Keys each Error by its message text, so errors with the same message from different
        /// computers share one entry.
        /// </summary>
        private readonly Dictionary<string, Error> _dictErrors = new Dictionary<string, Error>();
		/// <summary>
		/// Keys groups by DisplayName for applications and by FullName for programs in the same
		/// dictionary. An application and a program with the same name therefore end up in one
		/// group.
		/// </summary>
		private readonly Dictionary<string, DeployedApplication> _dictApplications = new Dictionary<string, DeployedApplication>();

        public string FullName => Name;

        public bool Enabled
        {
            get => _enabled;
            set => SetProperty(ref _enabled, value);
        }

        public bool AppsComplete
        {
            get => _appsComplete;
            set=> SetProperty(ref _appsComplete, value);
        }

        public bool PrgComplete
        {
            get => _prgComplete;
            set => SetProperty(ref _prgComplete, value);
        }

        /// <summary>
        /// Name is fixed to "Device"; the remaining arguments go to the base view model.
        /// </summary>
        public ApplicationUserDeviceViewModel(IPluginServiceProvider serviceProvider, System.Collections.Generic.IList<ConfigMgrObject> computers, string siteCode, string siteServer, IExpandableView parentView) : base(serviceProvider, computers, siteCode, siteServer)
        {
            Name = "Device";
            _parentView = parentView;
        }

        /// <summary>
        /// Runs RefreshBackground on a new background thread so the caller returns at once, and the
        /// thread does not keep the process alive on exit.
        /// </summary>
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
        /// Builds one parameter dictionary per checked Device under each application, of either
        /// software type, and includes PackageID and ProgramID for programs. For example, two
        /// applications with three checked devices each give six entries, and the label reads "6
        /// applications", because the count is of device-application pairs.
        /// </summary>
        public override async void Install()
        {
            var devices = new List<Dictionary<string, object>>();

            foreach (var application in Applications)
            {
                foreach (Device item in application.Items)
                {
                    if (item.IsChecked == true)
                    {
                        var app = new Dictionary<string, object>
                        {
                            { "ResourceID", item.ResourceID },
                            { "ComputerName", item.ComputerName },
                            { "Software Type", application.SWType},
                            { "Application", application.ApplicationName},
							{ "PackageID", application.PrgPackageID },
							{ "ProgramID", application.PrgProgramID }
						};
                        devices.Add(app);
                    }
                }
            }

			var twoGridResult = ServiceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
			twoGridResult.Title = "Install Applications";
            twoGridResult.TopLabel = $"Triggering install for {devices.Count} applications";
            twoGridResult.SmsProvider = this.SmsProvider;
            twoGridResult.SiteCode = this.SiteCode;
            // RunAction is called only after Show completes, with the collected list as its input.
            await twoGridResult.Show();
            twoGridResult.RunAction("ConfigMgrClient", "InstallApplicationOrProgram", devices);
        }

        /// <summary>
        /// Sends only ConfigMgr applications. Program groups (any SWType other than
        /// CCM_Application) with at least one checked device are counted, not sent, and the count
        /// goes to MiddleLabel. With one checked program and two checked application devices, the
        /// top label says 2 and the middle label says 1.
        /// </summary>
        public override async void Uninstall()
        {
            var applications = new List<Dictionary<string, object>>();
            var programs = new List<DeployedApplication>();

            foreach (var application in Applications)
            {
                if (application.SWType != SWType.CCM_Application)
                {
                    if (application.Items.OfType<Device>().Any(i => i.IsChecked == true))
                    {
                        programs.Add(application);
                    }
                    // Skips the per-device loop, so program rows never reach the uninstall list.
                    continue;
                }
                foreach (Device item in application.Items)
                {
                    if (item.IsChecked == true)
                    {
                        var app = new Dictionary<string, object>
                        {
                            { "ResourceID", item.ResourceID },
                            { "ComputerName", item.ComputerName},
                            { "Application", application.ApplicationName},
                        };
                        applications.Add(app);
                    }
                }
            }

			var twoGridResult = ServiceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
			twoGridResult.Title = "Uninstall Applications";
            twoGridResult.TopLabel = $"Triggering uninstall for {applications.Count} applications";
            twoGridResult.SmsProvider = this.SmsProvider;
            twoGridResult.SiteCode = this.SiteCode;


            // The middle label is set only when at least one program was checked.
            if(programs.Count > 0 )
            {
                twoGridResult.MiddleLabel = $"Unable to trigger uninstall for {programs.Count} items as they are CM Programs";
            }
            await twoGridResult.Show();
            twoGridResult.RunAction("ConfigMgrClient", "UninstallApplication", applications);
        }

        /// <summary>
        /// Runs on the thread started by Refresh. It clears both collections and their
        /// dictionaries, then builds one input dictionary per computer holding ResourceID, name and
        /// IP address. These dictionaries come back as InputParameters in every event. The
        /// applications query is awaited before the programs query starts.
        /// </summary>
        private async void RefreshBackground()
        {
            Executing = true;
            // Invoke blocks until the UI thread has cleared everything, so the queries below start
            // only after the old rows are gone.
            Application.Current.Dispatcher.Invoke(() =>
            {
                Errors.Clear();
                _dictErrors.Clear();
                Applications.Clear();
                _dictApplications.Clear();
                Enabled = false;
            });

            var computers = new List<Dictionary<string, object>>();
            foreach (ConfigMgrObject device in Computers)
            {
                var temp = new Dictionary<string, object>
                {
                    { "ResourceID", device.ResourceID },
                    { "ComputerName", device.Name },
                    { "IPAddress", device.IpAddress }
                };
                computers.Add(temp);
            }

            // Each query gets its own client, so its handlers see only that query's events. The
            // handlers are attached before RunAction is called.
            var clientDeployedApplications = ServiceProvider.ClientFactory.CreateClient();
            clientDeployedApplications.ActionProgress += Applications_ActionProgress;
            clientDeployedApplications.ActionError += Applications_ActionError;
            clientDeployedApplications.ActionComplete += Applications_ActionComplete;
            // The returned results are discarded; rows are built only from ActionProgress events.
            _ = await clientDeployedApplications.RunAction("ConfigMgrClient", "DeployedApplications", computers);

            var clientDeployedPrograms = ServiceProvider.ClientFactory.CreateClient();
            clientDeployedPrograms.ActionProgress += Programs_ActionProgress;
            clientDeployedPrograms.ActionError += Programs_ActionError;
            clientDeployedPrograms.ActionComplete += Programs_ActionComplete;
            _ = await clientDeployedPrograms.RunAction("ConfigMgrClient", "GetDeployedPrograms", computers);
            // Enabled is set here after both awaits, whatever the completion flags hold.
            Enabled = true;
            Executing = false;
        }

		/// <summary>
		/// Each completion handler sets its own flag and enables the view once both the
		/// applications query and the programs query have reported completion.
		/// </summary>
		private void Programs_ActionComplete(object sender, ObvilixActionCompleteEventArgs e)
		{
            PrgComplete = true;
            if (PrgComplete && AppsComplete)
            {
                Enabled = true;
            }
        }

        private void Applications_ActionComplete(object sender, ObvilixActionCompleteEventArgs e)
        {
            AppsComplete = true;
            if (PrgComplete && AppsComplete)
            {
                Enabled = true;
            }
        }

		/// <summary>
		/// Each result is one CCM_Program for one computer, and the computer's name and ResourceID
		/// are read back from the input dictionary. The first result for a FullName creates a
		/// DeployedApplication with program-level fields, including the PackageID and ProgramID
		/// that Install later sends. Later results with that name only add a Device.
		/// </summary>
		private void Programs_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
		{
			var prog = e.Result as CCM_Program;
			Application.Current.Dispatcher.Invoke(() =>
			{
                string compName = ((Dictionary<string, object>)e.InputParameters)["ComputerName"] as string;
                uint? resourceID = ((Dictionary<string, object>)e.InputParameters)["ResourceID"] as uint?;
				var install = Status.Unknown;
				// The program's status text is parsed by name into Status.
				Enum.TryParse(prog.Status, out install);
				var device = new Device(_parentView)
				{
					ResourceID = resourceID,
					ComputerName = compName,
					Status = install,
					LastRunStatus = prog.LastRunStatus,
					LastRunTime = prog.LastRunTime,
					ErrorCode = prog.ErrorCode,
					Parameters = (Dictionary<string, object>)e.InputParameters
				};

				// Because this dictionary is shared with applications, a program whose FullName
				// matches an application's DisplayName joins that application's group.
				if (_dictApplications.TryGetValue(prog.FullName, out var app))
				{
					device.Parent = app;
					app.Items.Add(device);
				}
				else
				{
					var application = new DeployedApplication(_parentView)
					{
						SWType = SWType.CCM_Program,
						ApplicationName = prog.FullName,
						Version = prog.Version,
						Deadline = prog.Deadline,
						LastEvaluated = prog.LastRunTime,
						DatePublished = prog.ActivationTime,
						ErrorCode = prog.ErrorCode,
						Publisher = prog.Publisher,
						RestartRequired = prog.RestartRequired,
						PrgLastRunStatus = prog.LastRunStatus,
						DownloadSize = prog.ContentSize,
						PercentComplete = prog.PercentComplete,
						PrgPackageID = prog.PackageID,
						PrgProgramID = prog.ProgramID,
					};

					device.Parent = application;
					application.Items.Add(device);
					_dictApplications.Add(prog.FullName, application);
                    Applications.Add(application);
				}
			});
		}
		/// <summary>
		/// Ignores results that are not a ConfigMgrApplication. InstallState and Required are
		/// parsed before the dispatcher call. Rows are grouped by DisplayName, and the first result
		/// creates the group with application-level fields. Target is Device when MachineTarget is
		/// set and User otherwise.
		/// </summary>
		private void Applications_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
		{
			var data = e.Result;
			var app = data as ConfigMgrApplication;
			if(app == null)
			{
				return;
			}

			var steEnum = Status.NotInstalled;
			Enum.TryParse(app.InstallState, out steEnum);


			var required = false;
			bool.TryParse(app.Required, out required);

			Application.Current.Dispatcher.Invoke(() =>
			{
				// The icon is decoded from base64 into a BitmapImage created inside the dispatcher
				// call, so the image belongs to the UI thread. With no icon, an empty image is
				// used.
				var image = new BitmapImage();
				if (! string.IsNullOrEmpty(app.Icon))
				{
					var stream = new MemoryStream(Convert.FromBase64String(app.Icon));
					image.BeginInit();
					image.StreamSource = stream;
					image.EndInit();
				}

                var resourceID = ((Dictionary<string, object>)e.InputParameters)["ResourceID"] as uint?;
                // Single requires exactly one computer with the returned ResourceID and throws
                // otherwise. The match supplies the name and IP address, and the domain when its
                // Parameters hold a Domain entry; otherwise the domain stays empty.
                var computer = Computers.Single(x => x.ResourceID == resourceID);
                string domain = "";
                if(computer.Parameters.ContainsKey("Domain"))
                {
                    domain = computer.Parameters["Domain"] as string;
                }

                if (_dictApplications.TryGetValue(app.DisplayName, out var deployedApp))
                {
                    deployedApp.Items.Add(new Device(_parentView) // Add
                    {
                        ComputerName = computer.Name,
                        ResourceID = computer.ResourceID,
                        IpAddress = computer.IpAddress,
                        Domain = domain,

                        Status = steEnum,
                        LastRunTime = app.LastEvaluated,
                        ErrorCode = app.ErrorCode,
                        Parent = deployedApp,
                        Parameters = (Dictionary<string, object>)e.InputParameters
                    });
                    // adds to the existing Deployed Application
                }
                else
                {
                    var application = new DeployedApplication(_parentView)
                    {
                        ApplicationName = app.DisplayName,
                        PercentComplete = app.PercentComplete,
                        Version = app.Version,
                        Required = required,
                        Deadline = app.Deadline,
                        LastEvaluated = app.LastEvaluated,
                        Target = app.MachineTarget ? Target.Device : Target.User,
                        DatePublished = app.DatePublished,
                        ErrorCode = app.ErrorCode,
                        Icon = image,
                        Publisher = app.Publisher,
                        RestartRequired = app.RestartRequired,
                        DownloadSize = app.ContentSize,
                        SWType = SWType.CCM_Application
                    };

                    application.Items.Add(new Device(_parentView) // First
                    {
                        ComputerName = computer.Name,
                        ResourceID = computer.ResourceID,
                        IpAddress = computer.IpAddress,
                        Domain = domain,

                        Status = steEnum,
                        LastRunTime = app.LastEvaluated,
                        ErrorCode = app.ErrorCode,
                        Parent = application,
                        Parameters = (Dictionary<string, object>)e.InputParameters
                    });

                    _dictApplications.Add(app.DisplayName, application);
                    Applications.Add(application);
                }
            });
		}
        /// <summary>
        /// Groups programs-query errors by message. The first occurrence creates an Error with its
        /// URL; later ones add the computer only if no device with the same ComputerName is listed
        /// yet. PC1 and PC2 failing with one message give one Error with two devices, and PC1
        /// failing twice gives one device. Domain is always empty here.
        /// </summary>
        private void Programs_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                string compName = ((Dictionary<string, object>)e.InputParameters)["ComputerName"] as string;
                string ip = ((Dictionary<string, object>)e.InputParameters)["IPAddress"] as string;
                uint? resourceID = ((Dictionary<string, object>)e.InputParameters)["ResourceID"] as uint?;
                string domain = "";

                var device = new ErrorDevice
                {
                    ComputerName = compName,
                    Domain = domain,
                    IP = ip,
                    ResourceID = resourceID
                };

                if (_dictErrors.ContainsKey(e.ErrorMessage))
                {
                    if(!_dictErrors[e.ErrorMessage].Devices.Any(d => d.ComputerName == device.ComputerName))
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
            });
        }

        /// <summary>
        /// Uses the same grouping as Programs_ActionError, so a computer that fails both queries
        /// with the same message is listed once.
        /// </summary>
        private void Applications_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                string compName = ((Dictionary<string, object>)e.InputParameters)["ComputerName"] as string;
                string ip = ((Dictionary<string, object>)e.InputParameters)["IPAddress"] as string;
                uint? resourceID = ((Dictionary<string, object>)e.InputParameters)["ResourceID"] as uint?;
                string domain = "";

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
                    // Adds the new Error to Errors only if no existing entry has the same message
                    // with this computer as its first device.
                    if(Errors.FirstOrDefault(f => f.ErrorMessage == error.ErrorMessage && f.Devices[0].ComputerName == compName) == null)
                    {
                        Errors.Add(error);
                    }
                }
            });
        }
    }
}
