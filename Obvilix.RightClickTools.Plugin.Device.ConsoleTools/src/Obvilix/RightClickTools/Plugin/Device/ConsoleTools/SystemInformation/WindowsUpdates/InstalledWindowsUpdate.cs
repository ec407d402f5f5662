/*
 * Parent row for one hotfix that groups the computers reporting it. It carries a clickable article
 * link, a description, the earliest install date seen, and a device count that follows the child
 * list.
 */
using Obvilix.Core.ConsoleExtension.Shared.UI;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using System;
using System.Collections.Specialized;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation.WindowsUpdates
{
    public class InstalledWindowsUpdate : ExpandableBase
    {

        [ColumnDisplay(DisplayName = "KB Article")]
        public ClickableUri KbArticle { get; set; } = new ClickableUri();

        /// <summary>
        /// Turns off item nesting and hooks Items changes so that Devices stays current.
        /// </summary>
        public InstalledWindowsUpdate(IExpandableView parentView) : base(parentView)
        {
            Items.CollectionChanged += Children_CollectionChanged;
            EnableItemNesting = false;
        }

        /// <summary>
        /// Read-only text of the link, which ToString joins with Type.
        /// </summary>
        public string KbArticleName
        {
            get
            {
                return KbArticle.DisplayText;
            }
        }

        [ColumnDisplay(DisplayName = "Description")]
        public string Type { get; set; }

        /// <summary>
        /// Set by the view, which lowers it whenever a device reports an earlier date.
        /// </summary>
        private DateTime? _minimumInstalledOn;
        [ColumnDisplay(DisplayName = "First Install Date")]
        public DateTime? MinimumInstalledOn
        {
            get
            {
                return _minimumInstalledOn;
            }
            set
            {
                SetProperty(ref _minimumInstalledOn, value);
            }
        }

        private int _devices = 0;
        [ColumnDisplay(DisplayName = "Devices")]
        public int Devices
        {
            get
            {
                return _devices;
            }
            set
            {
                SetProperty(ref _devices, value);
            }
        }

        /// <summary>
        /// Counts by delta, so one device added raises Devices by one and a one-for-one replace
        /// nets zero.
        /// </summary>
        private void Children_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.Devices -= e.OldItems?.Count ?? 0;
            this.Devices += e.NewItems?.Count ?? 0;
        }
        public override string ToString()
        {
            return KbArticleName + " " + Type;
        }
    }
}
