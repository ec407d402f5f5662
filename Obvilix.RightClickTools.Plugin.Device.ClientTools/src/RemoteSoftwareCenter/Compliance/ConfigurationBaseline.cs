/*
 * Groups the device rows of one configuration baseline and keeps two summary columns in step with
 * them: a device count and a compliant tally. Every add or remove on Items changes Devices by the
 * number of items involved and recounts NumberSuccessful from scratch. The NumberSuccessful setter
 * also announces the SuccessHeader text as changed. Baseline-level fields are copied from the
 * first device result that names this baseline.
 */
using Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;
using Obvilix.Core.Common.Collections;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared.UI;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;
using System;
using System.Collections.Specialized;


namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.RemoteSoftwareCenter.Compliance
{
    public class ConfigurationBaseline : ExpandableBase
    {
        public ConfigurationBaseline(IExpandableView parentView) : base(parentView)
        {
            // Hooked in the constructor so every later add or remove on Items is reflected in the
            // counters.
            Items.CollectionChanged += Children_CollectionChanged;
            EnableItemNesting = false;
        }

        /// <summary>
        /// Example: adding one CBDevice to a baseline that has two gives a NewItems count of 1, so
        /// Devices goes from 2 to 3. NumberSuccessful is then recounted over all three rows, with
        /// Compliant and NotApplicable both counted as successes.
        /// </summary>
        private void Children_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            Devices -= e.OldItems?.Count ?? 0;
            Devices += e.NewItems?.Count ?? 0;
            NumberSuccessful = 0;
            foreach (object? i in Items)
            {
                CBDevice? d = i as CBDevice;
                if (d != null && (d.LastComplianceStatus == ComplianceStatus.Compliant || d.LastComplianceStatus == ComplianceStatus.NotApplicable))
                {
                    NumberSuccessful++;
                }
            }
        }

        public string ComplianceDetails { get; set; }

        [ColumnDisplay(DisplayName = "Name")]
        public string DisplayName { get; set; }

        private int _numberSuccessful;

        public int NumberSuccessful
        {
            get
            {
                return this._numberSuccessful;
            }

            set
            {
                this.SetProperty(ref this._numberSuccessful, value);
                // SuccessHeader is computed from NumberSuccessful, so it is announced as changed
                // whenever the count is set.
                NotifyPropertyChanged(nameof(SuccessHeader));
            }
        }

        [ColumnDisplay(DisplayName = "Compliance")]
        public string SuccessHeader
        {
            get
            {
                // Returns empty text rather than "0 / 0 compliant" when no devices are attached.
                if (Items == null || Items.Count == 0)
                {
                    return "";
                }
                // Two compliant devices out of three give "2 / 3 compliant".
                return NumberSuccessful + " / " + Items.Count + " compliant";
            }
        }

        private int _devices;

        [ColumnDisplay(DisplayName = "Devices")]
        public int Devices
        {
            get
            {
                return this._devices;
            }

            set
            {
                this.SetProperty(ref this._devices, value);
            }
        }

        public bool? IsMachineTarget { get; set; }

        public ComplianceStatus LastComplianceStatus { get; set; }

        public DateTime? LastEvalTime { get; set; }

        public string Name { get; set; }

        public uint? PolicyType { get; set; }

        public uint? Status { get; set; }

        /// <summary>
        /// Returns DisplayName, not Name; Name is the key ComplianceView uses for grouping.
        /// </summary>
        public override string ToString()
        {
            return DisplayName;
        }
    }
}
