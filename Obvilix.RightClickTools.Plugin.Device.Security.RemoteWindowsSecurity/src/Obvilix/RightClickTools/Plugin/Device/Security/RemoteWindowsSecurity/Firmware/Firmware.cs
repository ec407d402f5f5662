/*
 * Defines the rows of a firmware results grid. A Firmware row is a group whose Items hold child
 * rows, and its Devices column tracks how many children it has. A Device row holds one computer's
 * BIOS and certificate columns plus the identifiers needed to act on that computer.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Runtime.CompilerServices;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using MelvoTro.root.sms.site;

namespace Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.Firmware
{
    public class Firmware : ExpandableBase
    {
        /// <summary>
        /// Backing field for Devices. The collection handler changes it by adding and subtracting
        /// through the Devices setter.
        /// </summary>
        private int _devices;

        public Firmware(IExpandableView parentView) : base(parentView)
        {
            Items.CollectionChanged += Children_CollectionChanged;

            EnableItemNesting = false;
        }

        private void Children_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Removals are subtracted before additions are counted, so a one-for-one replace
            // leaves the count unchanged. For example, 3 children plus an add of 2 gives 5.
            Devices -= (e.OldItems?.Count ?? 0);
            Devices += (e.NewItems?.Count ?? 0);
        }

        [ColumnDisplay(DisplayName = "UEFI Enabled")]
        public bool? UefiEnabled { get; set; }

        [ColumnDisplay(DisplayName = "SecureBoot Enabled")]
        public bool? SecureBootEnabled { get; set; }

        [ColumnDisplay(DisplayName = "Certificate Status")]
        public string CertificateStatus { get; set; }

        [ColumnDisplay(DisplayName = "Devices")]
        public int Devices
        {
            get { return _devices; }
            set
            {
                SetProperty(ref _devices, value);
            }
        }

        public override string ToString()
        {
            // A null flag prints as empty text, so UEFI true with Secure Boot unknown gives "True
            // " with a trailing space.
            return $"{UefiEnabled} {SecureBootEnabled}";
        }
    }

    public class Device : ExpandableBase, IConfigMgrObject
    {
        [ColumnDisplay(DisplayName = "Computer Name")]
        public string ComputerName { get; set; }

        [ColumnDisplay(DisplayName = "BIOS Version")]
        public string BiosVersion { get; set; }

        [ColumnDisplay(DisplayName = "Certificate Update Readiness")]
        public string UpdateEnabled { get; set; }

        [ColumnDisplay(DisplayName = "Certificate Error")]
        public string CertificateError { get; set; }

        [ColumnDisplay(DisplayName = "Certificate Error Event")]
        public string CertificateErrorEvent { get; set; }

        [ColumnDisplay(DisplayName = "Confidence Level")]
        public string ConfidenceLevel { get; set; }
        public string IP { get; set; }
        public uint? ResourceID { get; set; }
        public IDictionary<string, object> Parameters { get; set; }
        public string Domain { get; set; }

        public Device(IExpandableView parentView) : base(parentView)
        {

        }
    }

}
