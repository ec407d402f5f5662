/*
 * Describes one device's row under a compliance baseline: the computer's identity, its last
 * compliance status and evaluation time for that baseline, and the baseline version it reported.
 * ComplianceView creates one CBDevice for each device result, with Parent set to the owning
 * ConfigurationBaseline. It later reads IsChecked, ResourceID, ComputerName and Version from the
 * row to build evaluation requests. The ColumnDisplay attributes give the Name, Status and Last
 * Evaluation Time columns; the other values are carried without a column header.
 */
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;
using System;
using System.Collections.Generic;
using System.Security.Policy;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.RemoteSoftwareCenter.Compliance
{
    public class CBDevice : ExpandableBase, IConfigMgrObject
    {
        [ColumnDisplay(DisplayName = "Name")]
        public string ComputerName { get; set; }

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
        /// Holds the input dictionary sent for this computer when baselines were queried, with keys
        /// ResourceID, ComputerName and IPAddress.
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

        private ComplianceStatus _lastComplianceStatus;

        [ColumnDisplay(DisplayName = "Status")]
        public ComplianceStatus LastComplianceStatus
        {
            get
            {
                return this._lastComplianceStatus;
            }

            set
            {
                this.SetProperty(ref this._lastComplianceStatus, value);
            }
        }

        private DateTime? _lastEvalTime;

        [ColumnDisplay(DisplayName = "Last Evaluation Time")]
        public DateTime? LastEvalTime
        {
            get
            {
                return this._lastEvalTime;
            }

            set
            {
                this.SetProperty(ref this._lastEvalTime, value);
            }
        }

        /// <summary>
        /// Sent as ConfigurationBaselineVersion when this row is checked and evaluated, so the
        /// request carries the version this device reported.
        /// </summary>
        public uint? Version { get; set; }
        /// <summary>
        /// The parent view goes to the base class; ComplianceView passes itself.
        /// </summary>
        public CBDevice(IExpandableView parentView) : base(parentView)
        {
        }
    }
}
