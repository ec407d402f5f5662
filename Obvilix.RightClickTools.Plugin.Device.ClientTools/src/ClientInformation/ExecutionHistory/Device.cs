/*
 * Holds one device row under an execution group in the execution history grid, with the user,
 * state, start time and error details reported for that device. The ColumnDisplay attributes name
 * the visible columns. ResourceID, Parameters, Domain and IpAddress carry the device's identity
 * and its original input parameters.
 */
using Obvilix.Core.Common.Collections;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using System.Collections.Generic;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.ClientInformation.ExecutionHistory
{
    public class Device : ExpandableBase, IConfigMgrObject
    {
        private uint? _resourceId;
        private string _domain;
        private string _ipAddress;

        [ColumnDisplay(DisplayName = "Name")]
        public string ComputerName { get; set; }
        [ColumnDisplay(DisplayName = "User")]
        public string User { get; set; }
        [ColumnDisplay(DisplayName = "State")]
        public string State { get; set; }
        [ColumnDisplay(DisplayName = "Start Time")]
        public string StartTime { get; set; }
        [ColumnDisplay(DisplayName = "Error Reason")]
        public string ErrorReason { get; set; }
        [ColumnDisplay(DisplayName = "Error Code")]
        public string ErrorCode { get; set; }
        /// <summary>
        /// ResourceID, Domain and IpAddress go through SetProperty with their backing fields. The
        /// text columns above are plain auto-properties, which the view fills in its object
        /// initializer.
        /// </summary>
        public uint? ResourceID
        {
            get => _resourceId;
            set => SetProperty(ref _resourceId, value);
        }
        public IDictionary<string, object> Parameters { get; set; }
        public string Domain
        {
            get => _domain;
            set => SetProperty(ref _domain, value);
        }
        public string IpAddress
        {
            get => _ipAddress;
            set => SetProperty(ref _ipAddress, value);
        }

        public Device(IExpandableView parentView) : base(parentView)
        {
        }
    }
}
