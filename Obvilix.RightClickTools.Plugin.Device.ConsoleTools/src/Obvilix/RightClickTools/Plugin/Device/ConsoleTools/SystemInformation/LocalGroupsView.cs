/*
 * Lists local group memberships across computers as a three-level tree of groups, members and
 * devices. Refresh runs the SystemInformation/GetAllLocalGroupMembers action on a background
 * thread with a new client, after the UI thread has cleared the previous results. Each progress
 * result is one member of one group on one computer and is placed through dictGroups, which
 * indexes each group and its members by name. Errors are grouped by message, and ActionComplete
 * re-enables the main content for the current client. Remove gathers the checked devices and
 * passes them to a two-grid window that runs DeleteLocalGroupMember; Export CSV flattens the tree
 * to device rows.
 */
using System;
using System.Collections.Generic;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.Common.Reactive;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using System.Windows.Input;
using System.Threading;
using System.Windows;
using Plugin.Device.ConsoleTools.SystemInformation;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation.LocalGroups;
using Obvilix.Windows.Input;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Analytics;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation
{
    internal class LocalGroupsView : SystemInformationViewBase
    {
        private readonly IPluginServiceProvider _serviceProvider;
        private readonly IList<ConfigMgrObject> _computers;
        /// <summary>
        /// The provider and site code are kept so remove can hand them to the removal window.
        /// </summary>
        private readonly string _smsProvider;
        private readonly string _siteCode;

        private Dictionary<string, Error> dictErrors = new Dictionary<string, Error>();
        private IObvilixClient _activeClient;
        /// <summary>
        /// Key is the group name; Item1 is the LocalGroup shown in Items and Item2 indexes that
        /// group's members by GetMemberKey, so a member reported by several computers shares one
        /// node.
        /// </summary>
        private Dictionary<string, ValueTuple<LocalGroup, Dictionary<string, LocalGroupMember>>> dictGroups = new Dictionary<string, ValueTuple<LocalGroup, Dictionary<string, LocalGroupMember>>>();

        public LocalGroupsView(IPluginServiceProvider serviceProvider, IList<ConfigMgrObject> computers,
            string smsProvider, string siteCode, ObvilixLicenseStatus enterpriseLicenseStatus, IAnalyticsClient analyticsClient)
            : base(smsProvider, siteCode, analyticsClient, true, enterpriseLicenseStatus)
        {
            _serviceProvider = serviceProvider;
            _computers = computers;
            _smsProvider = smsProvider;
            _siteCode = siteCode;

            this.Name = "Local Group Members";
            this.ImageResourceKey = "GroupIcon";

            // Button1 removes the checked memberships and Button2 exports every device row.
            this.Button1Commands = new List<IButtonCommand>
            {
                new ButtonCommand { Name = "Remove", Command = new Command(() => { remove(); }) }
            };

            this.Button2Commands = new List<IButtonCommand>
            {
                new ButtonCommand { Name = "Export CSV", Command = new Command(() => { ExportToCsv(); }) }
            };

            this.RefreshCommand = new RelayCommand(Refresh);
        }

        public override void Refresh()
        {
            HasRefreshed = true;

            base.Refresh();

            // The fetch runs off the UI thread; IsBackground means this thread does not keep the
            // process alive on exit.
            var thread = new Thread(refreshBackground);
            thread.IsBackground = true;
            thread.Start();
        }

        public override ICommand RefreshCommand { get; }

        private async void refreshBackground()
        {
            Executing = true;

            // A fresh client per refresh gives each run its own identity for the sender checks in
            // the handlers.
            var client = _serviceProvider.ClientFactory.CreateClient();
            // Awaited so the tree, its index and the errors are cleared before the handlers are
            // subscribed below.
            await Application.Current.Dispatcher.InvokeAsync(() =>
            {
                _activeClient = client;

                // Clear any previous data
                Items.Clear();
                dictGroups.Clear();
                Errors.Clear();
                dictErrors.Clear();

                // Enable the front end
                if (!DisabledDueToLicense)
                {
                    IsMainContentEnabled = true;
                }
            });

            // Build up data to send through to the service
            var computerList = new List<Dictionary<string, object>>();
            // Each row carries ResourceID, ComputerName and IPAddress; the handlers read these
            // same keys back from e.InputParameters.
            foreach (var computer in _computers)
            {
                var computerRow = new Dictionary<string, object>
                {
                    { "ResourceID",  computer.ResourceID },
                    { "ComputerName", computer.Name },
                    { "IPAddress", computer.IpAddress }
                };

                computerList.Add(computerRow);
            }

            client.ActionProgress += Client_ActionProgress;
            client.ActionError += Client_ActionError;
            client.ActionComplete += Client_ActionComplete;

            // Send in the computer data to the service
            await client.RunAction("SystemInformation", "GetAllLocalGroupMembers", computerList);

            // Only the newest run clears Executing; a run that has been replaced by a later
            // Refresh leaves it set.
            if (client == _activeClient)
            {
                Executing = false;
            }
        }

        private void Client_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _activeClient)
                {
                    return;
                }
                var computerName = e.InputParameters["ComputerName"] as string;
                var ip = e.InputParameters["IPAddress"] as string;
                var resourceID = e.InputParameters["ResourceID"] as uint?;
                // Error events carry no domain here, so each error device gets an empty domain.
                var domain = "";

                // Groups by message text: several computers failing with the same message give one
                // Error listing each of them, whose ErrorUrl comes from the first event.
                if (dictErrors.ContainsKey(e.ErrorMessage))
                {
                    dictErrors[e.ErrorMessage].Devices.Add(new ErrorDevice
                    {
                        ComputerName = computerName,
                        Domain = domain,
                        IP = ip,
                        ResourceID = resourceID
                    });
                }
                else
                {
                    var error = new Error
                    {
                        ErrorMessage = e.ErrorMessage,
                        ErrorUrl = e.ErrorURL
                    };

                    error.Devices.Add(new ErrorDevice
                    {
                        ComputerName = computerName,
                        Domain = domain,
                        IP = ip,
                        ResourceID = resourceID
                    });

                    dictErrors.Add(e.ErrorMessage, error);
                    Errors.Add(error);
                }
            });
        }

        private void Client_ActionComplete(object sender, ObvilixActionCompleteEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _activeClient)
                {
                    return;
                }
                // Re-enables the main content when the current run completes; completion events
                // from a replaced client are dropped.
                IsMainContentEnabled = true;
            });
        }

        /// <summary>
        /// The key is the member name alone, so the same name reported with different domains
        /// shares one member node, while each device row keeps its own MemberDomain. Lookups and
        /// inserts must both use this method so the keys match.
        /// </summary>
        private string GetMemberKey(Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions.LocalGroupMember member)
        {
            return member.MemberName;
        }

        private void Client_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            // Cast on the calling thread; only the tree updates are marshalled through the
            // dispatcher.
            var member = e.Result as Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions.LocalGroupMember;

            Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _activeClient)
                {
                    return;
                }
                var computerName = e.InputParameters["ComputerName"] as string;
                var ip = e.InputParameters["IPAddress"] as string;
                var resourceID = e.InputParameters["ResourceID"] as uint?;

                ValueTuple<LocalGroup, Dictionary<string, LocalGroupMember>> tuple;
                LocalGroupMember localMember;

                // Three cases: the group and the member are both known, so only a device is added;
                // the group is known but the member is new, so a member node is created, indexed
                // and attached; or the group is new, so the group, the member and the device are
                // all created.
                if (dictGroups.TryGetValue(member.Group, out tuple))
                {
                    if (tuple.Item2.TryGetValue(GetMemberKey(member), out localMember))
                    {
                        // Domain and MemberDomain are both set from the member's domain, not the
                        // computer's.
                        localMember.Items.Add(new LocalGroups.Device(this)
                        {
                            ResourceID = resourceID,
                            ComputerName = computerName,
                            IP = ip,
                            Domain = member.MemberDomain,
                            MemberDomain = member.MemberDomain,
                            MemberName = member.MemberName,
                            GroupName = member.Group,
                            Parent = localMember,
                            Parameters = e.InputParameters
                        });
                    }
                    else
                    {
                        var newMember = new LocalGroupMember(this)
                        {
                            Name = member.MemberName,
                            Parent = tuple.Item1
                        };

                        newMember.Items.Add(new LocalGroups.Device(this)
                        {
                            ResourceID = resourceID,
                            ComputerName = computerName,
                            IP = ip,
                            Domain = member.MemberDomain,
                            MemberDomain = member.MemberDomain,
                            MemberName = member.MemberName,
                            GroupName = member.Group,
                            Parent = newMember,
                            Parameters = e.InputParameters
                        });

                        // Index and tree are updated together so the next result for this member
                        // takes the branch above.
                        tuple.Item2.Add(GetMemberKey(member), newMember);

                        tuple.Item1.Items.Add(newMember);
                    }
                }
                else
                {
                    var newGroup = new LocalGroup(this)
                    {
                        Name = member.Group
                    };

                    var newMember = new LocalGroupMember(this)
                    {
                        Name = member.MemberName,
                        Parent = newGroup
                    };

                    newMember.Items.Add(new LocalGroups.Device(this)
                    {
                        ResourceID = resourceID,
                        ComputerName = computerName,
                        IP = ip,
                        Domain = member.MemberDomain,
                        MemberDomain = member.MemberDomain,
                        MemberName = member.MemberName,
                        GroupName = member.Group,
                        Parent = newMember,
                        Parameters = e.InputParameters
                    });

                    newGroup.Items.Add(newMember);

                    // The new member index is seeded with the first member, so a later result for
                    // the same group and member adds only a device.
                    dictGroups.Add(member.Group, new ValueTuple<LocalGroup, Dictionary<string, LocalGroupMember>>(newGroup, new Dictionary<string, LocalGroupMember>() { { GetMemberKey(member), newMember } }));

                    this.Items.Add(newGroup);
                }
            });
        }

        /// <summary>
        /// Walks the whole tree and, for every checked device, adds one parameter row; the three
        /// sets count distinct names for the label. Example: checking one member of one group on
        /// two computers gives two rows and the label 1 users in 1 groups on 2 devices. With
        /// nothing checked, the window still opens with counts of 0 and an empty list.
        /// </summary>
        public async void remove()
        {
            var parameters = new List<Dictionary<string, object>>();

            var users = new HashSet<string>();
            var groups = new HashSet<string>();
            var devices = new HashSet<string>();

            foreach (LocalGroup group in Items)
            {
                foreach (LocalGroupMember lgmember in group.Items)
                {
                    foreach (LocalGroups.Device device in lgmember.Items)
                    {
                        // Only a value of true selects the device.
                        if (device.IsChecked == true)
                        {
                            devices.Add(device.ComputerName);
                            groups.Add(group.Name);
                            users.Add(lgmember.Name);

                            // MemberName and Group come from the tree nodes, UserDomain from the
                            // device's MemberDomain and the rest from the device row.
                            parameters.Add(new Dictionary<string, object>
                            {
                                { "ResourceID",  device.ResourceID },
                                { "ComputerName", device.ComputerName },
                                { "IPAddress", device.IP },
                                { "MemberName", lgmember.Name },
                                { "UserDomain", device.MemberDomain },
                                { "Group", group.Name }
                            });
                        }
                    }
                }
            }

            // The window is given the site values the constructor stored.
            var twoGrid = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            twoGrid.Title = "Remove Group Member";
            twoGrid.TopLabel = "Remove group member for " + users.Count.ToString() + " users in " + groups.Count.ToString() + " groups on " + devices.Count.ToString() + " devices";
            twoGrid.SmsProvider = _smsProvider;
            twoGrid.SiteCode = _siteCode;

            await twoGrid.Show();
            // The delete action starts only after the awaited Show returns.
            twoGrid.RunAction("SystemInformation", "DeleteLocalGroupMember", parameters);
        }

        private void ExportToCsv()
        {
            // Every device row is exported whether checked or not, in tree order of group, then
            // member, then device.
            var devices = new List<LocalGroups.Device>();
            foreach (LocalGroup localGroup in Items)
            {
                foreach (LocalGroupMember user in localGroup.Items)
                {
                    foreach (LocalGroups.Device device in user.Items)
                    {
                        devices.Add(device);
                    }
                }
            }
            CsvExporter.Export("LocalGroups", devices);
        }

    }
}
