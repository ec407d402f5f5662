using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.RemoteSoftwareCenter.Applications
{
    /// <summary>
    /// A row of the Applications tab: an application or program deployed, with the devices it is deployed to.
    /// </summary>
    public class DeployedApplication : ExpandableBase
    {
        public DeployedApplication(IExpandableView parentView) : base(parentView)
        {
            Items.CollectionChanged += Children_CollectionChanged;
            EnableItemNesting = false;
        }

        private void Children_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Devices -= e.OldItems?.Count ?? 0;
            Devices += e.NewItems?.Count ?? 0;
        }

        public ImageSource Icon { get; set; }

        [ColumnDisplay(DisplayName = "Name")]
        public string ApplicationName { get; set; }

        [ColumnDisplay(DisplayName = "Publisher")]
        public string Publisher { get; set; }

        [ColumnDisplay(DisplayName = "Version")]
        public string Version { get; set; }

        [ColumnDisplay(DisplayName = "Type")]
        public SWType SWType { get; set; }

        [ColumnDisplay(DisplayName = "Target")]
        public Target Target { get; set; }

        [ColumnDisplay(DisplayName = "Required")]
        public bool Required { get; set; }

        [ColumnDisplay(DisplayName = "Deadline")]
        public DateTime? Deadline { get; set; }

        [ColumnDisplay(DisplayName = "Last Evaluated")]
        public DateTime? LastEvaluated { get; set; }

        [ColumnDisplay(DisplayName = "Date Published")]
        public DateTime? DatePublished { get; set; }

        [ColumnDisplay(DisplayName = "Restart Required")]
        public bool? RestartRequired { get; set; }

        [ColumnDisplay(DisplayName = "Download Size")]
        public uint? DownloadSize { get; set; }

        [ColumnDisplay(DisplayName = "Percent Complete")]
        public uint? PercentComplete { get; set; }

        [ColumnDisplay(DisplayName = "Error Code")]
        public uint? ErrorCode { get; set; }

        public string Description { get; set; }

        public string PrgLastRunStatus { get; set; }

        public string PrgPackageID { get; set; }

        public string PrgProgramID { get; set; }

        private int _devices;

        [ColumnDisplay(DisplayName = "Devices")]
        public int Devices
        {
            get => _devices;
            set => SetProperty(ref _devices, value);
        }

        public override string ToString()
        {
            return ApplicationName;
        }
    }

    /// <summary>
    /// A device an application is deployed to.
    /// </summary>
    public class Device : ExpandableBase, IConfigMgrObject
    {
        public Device(IExpandableView parentView) : base(parentView)
        {
            EnableItemNesting = false;
        }

        [ColumnDisplay(DisplayName = "Name")]
        public string ComputerName { get; set; }

        public string IpAddress { get; set; }

        public string Domain { get; set; }

        public uint? ResourceID { get; set; }

        public IDictionary<string, object> Parameters { get; set; }

        private Status _status;

        [ColumnDisplay(DisplayName = "Status")]
        public Status Status { get => _status; set => SetProperty(ref _status, value); }

        [ColumnDisplay(DisplayName = "Last Run Status")]
        public string LastRunStatus { get; set; }

        [ColumnDisplay(DisplayName = "Last Run Time")]
        public DateTime? LastRunTime { get; set; }

        [ColumnDisplay(DisplayName = "Error Code")]
        public uint? ErrorCode { get; set; }
    }

    /// <summary>
    /// Install state of a deployment on a device (the client's InstallState / program Status, by name).
    /// </summary>
    public enum Status
    {
        Unknown,
        Installed,
        [Display(Name = "Not Installed")]
        NotInstalled,
        [Display(Name = "Not Updated")]
        NotUpdated,
        Error,
        [Display(Name = "Requirements Not Met")]
        RequirementsNotMet,
        Started
    }

    /// <summary>
    /// Whom a deployment targets.
    /// </summary>
    public enum Target
    {
        User,
        Device
    }
}
