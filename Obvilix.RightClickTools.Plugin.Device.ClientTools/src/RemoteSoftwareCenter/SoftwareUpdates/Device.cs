/*
 * Holds one device's state for a single software update row: compliance and evaluation state,
 * progress, error code, last run status and time. It also holds identifying fields such as
 * ResourceID, ComputerName, Domain and IpAddress. Only the four properties with ColumnDisplay,
 * plus ComputerName, carry column headers; the rest are carried for other use. Most values are
 * stored through SetProperty, while ComputerName, Parameters, UserPolicyEndpointUrl and Status are
 * plain auto-properties.
 */
using Obvilix.Core.Common.Collections;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.DataStructures;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;
using System;
using System.Collections.Generic;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.RemoteSoftwareCenter.SoftwareUpdates
{
    public class Device : ExpandableBase, IConfigMgrObject
    {
        public Device(IExpandableView parentView) : base(parentView)
        {
            // Nesting is turned off for this row, as it is for Update and ConfigurationBaseline.
            EnableItemNesting = false;
        }

        [ColumnDisplay(DisplayName = "Name")]
        public string ComputerName { get; set; }

        private ComplianceState _complianceState;

        [ColumnDisplay(DisplayName = "Compliance State")]
        public ComplianceState ComplianceState
        {
            get
            {
                return this._complianceState;
            }

            set
            {
                this.SetProperty(ref this._complianceState, value);
            }
        }

        private EvaluationState _evaluationState;

        [ColumnDisplay(DisplayName = "Evaluation State")]
        public EvaluationState EvaluationState
        {
            get
            {
                return this._evaluationState;
            }

            set
            {
                this.SetProperty(ref this._evaluationState, value);
            }
        }

        private uint? _percentComplete;

        [ColumnDisplay(DisplayName = "Percent Complete")]
        public uint? PercentComplete
        {
            get
            {
                return this._percentComplete;
            }

            set
            {
                this.SetProperty(ref this._percentComplete, value);
            }
        }

        private uint? _errorCode;

        [ColumnDisplay(DisplayName = "Error Code")]
        public uint? ErrorCode
        {
            get
            {
                return this._errorCode;
            }

            set
            {
                this.SetProperty(ref this._errorCode, value);
            }
        }

        private string _lastRunStatus;

        /// <summary>
        /// Unlike the four properties above, this has no ColumnDisplay attribute, so it gets no
        /// column header here; the same holds for the properties below.
        /// </summary>
        public string LastRunStatus
        {
            get
            {
                return this._lastRunStatus;
            }

            set
            {
                this.SetProperty(ref this._lastRunStatus, value);
            }
        }

        private DateTime? _lastRunTime;

        public DateTime? LastRunTime
        {
            get
            {
                return this._lastRunTime;
            }

            set
            {
                this.SetProperty(ref this._lastRunTime, value);
            }
        }

        private uint? _resourceId;

        public uint? ResourceID
        {
            get
            {
                return this._resourceId;
            }

            set
            {
                this.SetProperty(ref this._resourceId, value);
            }
        }

        /// <summary>
        /// Plain auto-property holding request parameters for this device; assigning it bypasses
        /// SetProperty.
        /// </summary>
        public IDictionary<string, object> Parameters { get; set; }

        private string _domain;

        public string Domain
        {
            get
            {
                return this._domain;
            }

            set
            {
                this.SetProperty(ref this._domain, value);
            }
        }

        private string _ipAddress;

        public string IpAddress
        {
            get
            {
                return this._ipAddress;
            }

            set
            {
                this.SetProperty(ref this._ipAddress, value);
            }
        }

        public string UserPolicyEndpointUrl { get; set; }

        /// <summary>
        /// Plain auto-property, so assigning it does not pass through SetProperty as the backed
        /// values above do.
        /// </summary>
        public Status Status { get; set; }
    }
}
