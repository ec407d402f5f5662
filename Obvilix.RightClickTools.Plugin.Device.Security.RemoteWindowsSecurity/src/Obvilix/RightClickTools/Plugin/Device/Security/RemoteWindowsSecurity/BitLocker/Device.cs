/*
 * Holds one device row for a tabbed results view. It is built with its parent view and is
 * otherwise a set of settable values. Computer name, disk size in gigabytes, encryption percentage
 * and lock status carry column display names, while IP, ResourceID, Domain and Parameters carry
 * none. Disk size, percentage, lock status and resource ID are nullable, so each can be absent.
 */
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.RightClickTools.Plugins.BitLocker.Abstractions;
using System;
using System.Collections.Generic;

namespace Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.BitLocker
{
    public class Device : Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView.ExpandableBase, Obvilix.Core.ConsoleExtension.Shared.IConfigMgrObject
    {
        public Device(Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView.IExpandableView parentView) : base(parentView)
        {
        }

        [Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView.ColumnDisplayAttribute(DisplayName = "Computer Name")]
        public System.String ComputerName { get; set; }

        [Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView.ColumnDisplayAttribute(DisplayName = "Disk Size (GB)")]
        public System.Double? DiskSize { get; set; }

        public System.String IP { get; set; }

        [Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView.ColumnDisplayAttribute(DisplayName = "Encryption Percentage")]
        public System.UInt32? EncryptionPercentage { get; set; }

        [Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView.ColumnDisplayAttribute(DisplayName = "Lock Status")]
        public LockStates? LockStatus { get; set; }

        public System.UInt32? ResourceID { get; set; }

        public System.String Domain { get; set; }

        /// <summary>
        /// Free-form name-to-value pairs kept with the device; nothing here fills or reads them.
        /// </summary>
        public IDictionary<String, Object> Parameters { get; set; }
    }
}
