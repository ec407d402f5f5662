/*
 * Represents one deployed task sequence package as a parent row in the task sequence tab. It holds
 * the package-level fields copied from the first client result for that package, and its Items
 * hold one child row per computer that reported it. Devices is kept in step with Items by a
 * collection-changed handler rather than being set by callers. It raises change notification
 * through SetProperty, so the Devices column updates as rows arrive.
 */
using System;
using System.Collections.Specialized;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.RemoteSoftwareCenter.TaskSequences
{
    public class DeployedTaskSequence : ExpandableBase
    {
        /// <summary>
        /// Backing field for Devices; it starts at zero for a new row.
        /// </summary>
        private int _devices;

        public DeployedTaskSequence(IExpandableView parentView) : base(parentView)
        {
            // Subscribed in the constructor so every child added afterwards is counted.
            Items.CollectionChanged += Children_CollectionChanged;
            // Turns off item nesting as the base class defines it; the children of this row are
            // flat device rows.
            EnableItemNesting = false;
        }

        /// <summary>
        /// Adjusts the count by the change rather than recounting: it subtracts removed items and
        /// adds new ones. Example: starting at 1, an Add event with one new item gives 1 - 0 + 1 =
        /// 2, and a Replace of one item then subtracts 1 and adds 1, leaving 2. An event whose item
        /// list is null counts that side as zero.
        /// </summary>
        private void Children_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Devices = Devices - (e.OldItems?.Count ?? 0);
            Devices = Devices + (e.NewItems?.Count ?? 0);
        }

        public DateTime? ActivationTime { get; set; }
        public bool? AdvertisedDirectly { get; set; }
        public string[] Categories { get; set; }
        public CompletionAction CompletionAction { get; set; }
        public uint? ContentSize { get; set; }
        public string CustomHighImpactHeadline { get; set; }
        public bool? CustomHighImpactSet { get; set; }
        public string CustomHighImpactWarning { get; set; }
        public string CustomHighImpactWarningInstall { get; set; }
        public string CustomHighImpactWarningTop { get; set; }
        public DateTime? Deadline { get; set; }
        public string DependentPackageID { get; set; }
        public string DependentProgramID { get; set; }
        public uint? DiskSpaceRequired { get; set; }
        public uint? Duration { get; set; }
        public uint? EstimatedDownloadSizeMB { get; set; }
        public uint? EstimatedInstallTime { get; set; }
        public uint? EstimatedRunTimeMinutes { get; set; }
        public DateTime? ExpirationTime { get; set; }
        public bool? ForceDependencyToRun { get; set; }
        public string FullName { get; set; }
        public bool? HighImpact { get; set; }
        public bool? HighImpactTaskSequence { get; set; }
        public uint? LastExitCode { get; set; }
        public uint? Level { get; set; }
        public string Description { get; set; }
        public string LocalizedTaskSequenceDescription { get; set; }
        public string LocalizedTaskSequenceName { get; set; }
        /// <summary>
        /// Name is the only package field shown as a column, and ToString returns it as well.
        /// </summary>
        [ColumnDisplay(DisplayName = "Name")]
        public string Name { get; set; }
        public DateTime? NextUserScheduledTime { get; set; }
        public bool? NotifyUser { get; set; }
        public string PackageID { get; set; }
        public string PackageLanguage { get; set; }
        public string PackageName { get; set; }
        public uint? PercentComplete { get; set; }
        public string ProgramID { get; set; }
        public bool? Published { get; set; }
        public string Publisher { get; set; }
        public RepeatRunBehavior RepeatRunBehavior { get; set; }
        public bool? RequiresUserInput { get; set; }
        public bool? RestartRequired { get; set; }
        public bool? RunAtLogoff { get; set; }
        public bool? RunAtLogon { get; set; }
        public bool? RunDependent { get; set; }
        public bool? TaskSequence { get; set; }
        public uint? Type { get; set; }
        public string Version { get; set; }
        public string ErrorMessage { get; set; }

        /// <summary>
        /// The setter goes through SetProperty, so the displayed count updates each time the
        /// collection handler changes it.
        /// </summary>
        [ColumnDisplay(DisplayName = "Devices")]
        public int Devices
        {
            get => _devices;
            set => SetProperty(ref _devices, value);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
