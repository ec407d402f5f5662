/*
 * Builds a per-device report of the boundaries a set of selected computers fall into and shows it
 * as a tree of boundary groups, boundaries and devices. Refresh starts a background thread with
 * two phases. First it asks the client for each computer's boundaries and merges computers that
 * share a boundary ID under one Boundary. Then it asks for the groups of every collected boundary
 * and files each boundary under BoundaryGroup entries in Items. Every change to the bound
 * collections is marshalled to the UI dispatcher, and failures are gathered into Errors with one
 * entry per distinct message; the CSV export flattens the finished tree back into device rows.
 */
using Plugin.Device.ConsoleTools.SystemInformation;
using Plugin.Device.ClientTools.ClientInformation;
using Obvilix.Analytics;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.Common.Reactive;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.RightClickTools.ConsoleExtension.Client;
using Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Windows.Input;


namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.ClientInformation.Boundaries
{
    /// <summary>
    /// Result view whose Items holds BoundaryGroup objects, each holding Boundary objects, each
    /// holding BoundaryDevice rows; Boundaries is a flat side list used to merge devices by
    /// boundary ID before grouping.
    /// </summary>
    class BoundariesView : ClientInformationViewBase
    {
        private readonly IPluginServiceProvider _serviceProvider;
        /// <summary>
        /// Read from the background thread during refresh; its order sets the order in which
        /// boundaries are first created and so their order within groups.
        /// </summary>
        private readonly IList<ConfigMgrObject> _computers;
        private readonly string _smsProvider;
        private readonly string _siteCode;

        public BoundariesView(IPluginServiceProvider serviceProvider, IList<ConfigMgrObject> computers, 
            string smsProvider, string siteCode, ObvilixLicenseStatus enterpriseLicenseStatus, IAnalyticsClient analyticsClient) : 
            base(smsProvider, siteCode, analyticsClient, true, enterpriseLicenseStatus, computers.Count)
        {
            _serviceProvider = serviceProvider;
            _computers = computers;
            _smsProvider = smsProvider;
            _siteCode = siteCode;
            Name = "Boundaries";
            ImageResourceKey = "HeirarchyIcon";
            Button1Commands = new List<IButtonCommand>
            {
                new ButtonCommand
                {
                    Name = "Export CSV",
                    Command = new Command(ExportToCsv)
                }
            };
            RefreshCommand = new RelayCommand(Refresh);
        }

        /// <summary>
        /// Flat list with at most one Boundary per BoundaryID, because a new one is added only when
        /// no entry with that ID exists yet.
        /// </summary>
        public ObservableCollection<Boundary> Boundaries { get; set; } = new ObservableCollection<Boundary>();


        public override ICommand RefreshCommand { get; }
        /// <summary>
        /// Marks the view as refreshed, runs the base refresh, then does the slow client calls off
        /// the UI thread so the console stays responsive.
        /// </summary>
        public override void Refresh()
        {
            HasRefreshed = true;
            base.Refresh();
            // A background thread does not keep the process alive, so closing the console while a
            // refresh runs does not wait for it.
            var refreshThread = new Thread(refreshBackground) {IsBackground = true};
            refreshThread.Start();
        }

        /// <summary>
        /// Runs on its own thread, so the continuations after each await are not tied to the UI
        /// thread; every collection change is therefore wrapped in a synchronous Dispatcher.Invoke.
        /// </summary>
        private async void refreshBackground()
        {
            Executing = true;
            // Clears all previous results, including the error lookup, in one UI-thread call
            // before any new data arrives, so a rerun starts from an empty tree.
            Application.Current.Dispatcher.Invoke(() =>
            {
                Items.Clear();
                Boundaries.Clear();
                Errors.Clear();
                _dictErrors.Clear();
                if (!DisabledDueToLicense)
                {
                    IsMainContentEnabled = true;
                }
            });

            // One client instance serves both the per-computer boundary queries and the later
            // group queries.
            var boundaryClient = _serviceProvider.ClientFactory.CreateClient();

            foreach (var computer in _computers)
            {
                try
                {
                    // A computer without a ResourceID passes null as the last argument rather than
                    // an empty string.
                    foreach (var boundary in await boundaryClient.GetBoundaries(new ConsoleExtension.Client.Device { ComputerName = computer.Name, IPAddress = computer.IpAddress }, _smsProvider, _siteCode, computer.ResourceID?.ToString()))
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            // Merge step: if computers A and B both report boundary 7, A's call
                            // creates Boundary 7 with one device and B's call adds a second device
                            // to it, so Devices becomes 2.
                            if (Boundaries.Any(p => p.BoundaryID == boundary.BoundaryID))
                            {
                                // Because IDs are unique in Boundaries, this loop finds exactly
                                // one boundary when the Any check above passed.
                                foreach (var cb in Boundaries.Where(p => p.BoundaryID == boundary.BoundaryID))
                                {
                                    var device = new BoundaryDevice(this)
                                    {
                                        ComputerName = computer.Name,
                                        ResourceID = computer.ResourceID,
                                        IP = computer.IpAddress,
                                        Parameters = computer.Parameters,
                                        Boundary = cb
                                    };
                                    cb.Items.Add(device);
                                }
                            }
                            else
                            {
                                // Copies the service's boundary fields into a new view object and
                                // seeds it with the device that first reported it.
                                var b = new Boundary(this)
                                {
                                    BoundaryName = boundary.Boundary,
                                    BoundaryID = boundary.BoundaryID,
                                    DateCreated = boundary.DateCreated,
                                    GroupCount = boundary.GroupCount,
                                    Type = boundary.Type
                                };
                                var device = new BoundaryDevice(this)
                                {
                                    ComputerName = computer.Name,
                                    ResourceID = computer.ResourceID,
                                    IP = computer.IpAddress,
                                    Parameters = computer.Parameters,
                                    Boundary = b
                                };
                                b.Items.Add(device);
                                Boundaries.Add(b);
                            }
                        });
                    }
                }
                catch (Exception ex)
                {
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        // Errors are keyed by exception message: if two computers fail with the
                        // same message, one Error lists both devices instead of two separate rows.
                        if (_dictErrors.ContainsKey(ex.Message))
                        {
                            _dictErrors[ex.Message].Devices.Add(new ErrorDevice
                            {
                                ComputerName = computer.Name,
                                IP = computer.IpAddress,
                                ResourceID = computer.ResourceID
                            });
                        }
                        else
                        {
                            var error = new Error
                            {
                                ErrorMessage = ex.Message
                            };
                            error.Devices.Add(new ErrorDevice
                            {
                                ComputerName = computer.Name,
                                IP = computer.IpAddress,
                                ResourceID = computer.ResourceID
                            });
                            _dictErrors.Add(ex.Message, error);
                            Errors.Add(error);
                        }
                    });
                }
            }

            // Second phase starts only after every computer has been queried, so the set of
            // boundaries being grouped is complete and no longer changes.
            foreach (var boundary in Boundaries)
            {
                try
                {
                    var boundaryGroups = await boundaryClient.GetBoundaryGroups(_smsProvider, _siteCode, new List<string> { boundary.BoundaryID.ToString() });
                    // A boundary with no groups goes into a single synthetic group that is created
                    // on first use and reused by later ungrouped boundaries.
                    if (boundaryGroups.Count() == 0)
                    {
                        var groupName = "Unassigned Boundaries";
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            var found = false;
                            // The synthetic group is matched by display name alone, since it has
                            // no site assignment.
                            foreach (BoundaryGroup vm in Items)
                            {
                                if (vm.DisplayName == groupName)
                                {
                                    boundary.Group = vm;
                                    vm.Items.Add(boundary);
                                    found = true;
                                }
                            }

                            if (!found)
                            {
                                var boundaryGroup = new BoundaryGroup(this)
                                {
                                    Description = "Boundaries that are not part of a boundary group.",
                                    DisplayName = groupName
                                };
                                boundary.Group = boundaryGroup;
                                boundaryGroup.Items.Add(boundary);
                                Items.Add(boundaryGroup);
                            }
                        });
                        // Skips the group loop below, which would do nothing for an empty result
                        // anyway.
                        continue;
                    }
                    // Add boundaries to group
                    foreach (var boundaryGroup in boundaryGroups)
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            var found = false;
                            foreach (BoundaryGroup vm in Items)
                            {
                                // Real groups match on both display name and site assignment, so
                                // two groups named "Main" with different site assignments stay
                                // separate entries.
                                if (vm.DisplayName == boundaryGroup.DisplayName &&
                                    vm.SiteAssignment == boundaryGroup.SiteAssignment)
                                {
                                    // A boundary in several groups is added to each of them, and
                                    // its Group property ends up pointing to the last group
                                    // processed.
                                    boundary.Group = vm;
                                    vm.Items.Add(boundary);
                                    found = true;
                                }
                            }

                            if (!found)
                            {
                                var newBoundaryGroup = new BoundaryGroup(this)
                                {
                                    Description = boundaryGroup.Description,
                                    DisplayName = boundaryGroup.DisplayName,
                                    SiteAssignment = boundaryGroup.SiteAssignment
                                };
                                boundary.Group = newBoundaryGroup;
                                newBoundaryGroup.Items.Add(boundary);
                                Items.Add(newBoundaryGroup);
                            }
                        });
                    }
                }
                catch (Exception ex)
                {
                    // Group failures reuse the same message-keyed lookup; they carry no device
                    // list, and a message already recorded in either phase adds no further entry.
                    if (!_dictErrors.ContainsKey(ex.Message))
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            var error = new Error
                            {
                                ErrorMessage = "Failed to get boundary groups for boundary '" + boundary.BoundaryName + "': " + ex.Message
                            };
                            _dictErrors.Add(ex.Message, error);
                            Errors.Add(error);
                        });
                    }
                }
            }
            // Cleared only after both phases finish, and the per-computer and per-boundary catches
            // keep one failure from ending the run.
            Executing = false;
        }

        /// <summary>
        /// Message-to-Error lookup shared by both phases so repeated failures are merged rather
        /// than listed again.
        /// </summary>
        private Dictionary<string, Error> _dictErrors = new Dictionary<string, Error>();
        private Dictionary<string, (BoundaryGroup boundaryGroup, Dictionary<string, Boundary> boundaries)> dictGroups = new Dictionary<string, (BoundaryGroup boundaryGroup, Dictionary<string, Boundary> boundaries)>();


        /// <summary>
        /// Walks groups, then boundaries, then devices, so a boundary listed under two groups
        /// exports its devices twice, and a boundary whose group lookup failed is not in Items and
        /// is not exported.
        /// </summary>
        private void ExportToCsv()
        {
            var items = new List<BoundaryDevice>();
            foreach (BoundaryGroup group in Items)
            {
                foreach (Boundary boundary in group.Items)
                {
                    foreach (BoundaryDevice item in boundary.Items)
                    {
                        items.Add(item);
                    }
                }
            }

            CsvExporter.Export("Boundaries", items);
        }
    }

    /// <summary>
    /// One boundary in the tree; its Items are BoundaryDevice rows and nesting below them is turned
    /// off.
    /// </summary>
    public class Boundary : ExpandableBase
    {
        private int _devices;

        public Boundary(IExpandableView parentView) : base(parentView)
        {
            Items.CollectionChanged += Children_CollectionChanged;
            EnableItemNesting = false;
        }

        private void Children_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Keeps Devices equal to the net number of children added and removed, raising change
            // notification through SetProperty so the bound column updates as devices arrive.
            Devices -= e.OldItems?.Count ?? 0;
            Devices += e.NewItems?.Count ?? 0;
        }

        [ColumnDisplay(DisplayName = "Member Name")]
        public string BoundaryName { get; set; }
        public string Type { get; set; }
        public uint GroupCount { get; set; }
        public DateTime DateCreated { get; set; }
        public uint BoundaryID { get; set; }

        [ColumnDisplay(DisplayName = "Devices")]
        public int Devices
        {
            get => _devices;
            set => SetProperty(ref _devices, value);
        }

        public BoundaryGroup Group { get; set; }

        public override string ToString()
        {
            return BoundaryName;
        }
    }

    /// <summary>
    /// One computer row under a boundary, carrying the computer's name, IP, resource ID and
    /// parameters so device actions and the CSV export can use it.
    /// </summary>
    public class BoundaryDevice : ExpandableBase, IConfigMgrObject
    {
        [ColumnDisplay(DisplayName = "Computer Name")]
        public string ComputerName { get; set; }

        /// <summary>
        /// Derived from the owning boundary instead of stored, so it follows the Boundary reference
        /// and is null when none is set.
        /// </summary>
        [ColumnDisplay(DisplayName = "Boundary Name")]
        public string BoundaryName => Boundary?.BoundaryName;

        /// <summary>
        /// Reads the owning boundary's Group, which for a boundary in several groups is the last
        /// one assigned during refresh.
        /// </summary>
        [ColumnDisplay(DisplayName = "Boundary Group")]
        public string BoundaryGroup => Boundary?.Group?.DisplayName;

        public string IP { get; set; }
        public uint? ResourceID { get; set; }
        public IDictionary<string, object> Parameters { get; set; }
        public Boundary Boundary { get; set; }

        public BoundaryDevice(IExpandableView parentView) : base(parentView)
        {
        }
    }

    /// <summary>
    /// One boundary group node whose Items are Boundary objects; it is identified by display name
    /// and site assignment during refresh.
    /// </summary>
    public class BoundaryGroup : ExpandableBase
    {
        private int _members;

        public BoundaryGroup(IExpandableView parentView) : base(parentView)
        {
            Items.CollectionChanged += Items_CollectionChanged;
        }

        /// <summary>
        /// Same add/remove bookkeeping as Boundary, counting member boundaries instead of devices.
        /// </summary>
        private void Items_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            Members -= e.OldItems?.Count ?? 0;
            Members += e.NewItems?.Count ?? 0;
        }

        [ColumnDisplay(DisplayName = "Group Name")]
        public string DisplayName { get; set; }

        public string SiteAssignment { get; set; }

        public string Description { get; set; }

        [ColumnDisplay(DisplayName = "Members")]
        public int Members
        {
            get => _members;
            set => SetProperty(ref _members, value);
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
