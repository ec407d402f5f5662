/*
 * Child row under a deployed task sequence, one per computer that reported that package. It
 * carries the computer's identity and its last run status, error code, evaluation state and last
 * run time. Most setters go through SetProperty for change notification, but ComputerName and
 * Parameters are plain auto-properties.
 */
using System;
using System.Collections.Generic;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.RemoteSoftwareCenter.TaskSequences
{
    public class TSDevice : ExpandableBase, IConfigMgrObject
    {
        private uint? _resourceId;
        private string _domain;
        private string _ipAddress;
        private string _lastRunStatus;
        private uint? _errorCode;
        private EvaluationState _evaluationState;
        private DateTime? _lastRunTime;

        public TSDevice(IExpandableView parentView) : base(parentView)
        {
        }

        [ColumnDisplay(DisplayName = "ComputerName")]
        public string ComputerName { get; set; }

        public uint? ResourceID
        {
            get => _resourceId; 
            set => SetProperty(ref _resourceId, value);
        }

        /// <summary>
        /// Holds the input dictionary sent for this computer, with the ResourceID, ComputerName and
        /// IPAddress keys built by the task sequence view.
        /// </summary>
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

        /// <summary>
        /// Filled with the client's last run status, or with its general status when the last run
        /// status is blank.
        /// </summary>
        [ColumnDisplay(DisplayName = "Last Run Status")]
        public string LastRunStatus
        {
            get => _lastRunStatus;
            set => SetProperty(ref _lastRunStatus, value);
        }

        [ColumnDisplay(DisplayName = "Last Run Error Code")]
        public uint? ErrorCode
        {
            get => _errorCode;
            set => SetProperty(ref _errorCode, value);
        }

        public EvaluationState EvaluationState
        {
            get => _evaluationState;
            set => SetProperty(ref _evaluationState, value);
        }

        [ColumnDisplay(DisplayName = "Last Run Time")]
        public DateTime? LastRunTime
        {
            get => _lastRunTime;
            set => SetProperty(ref _lastRunTime, value);
        }
    }
}
