/*
 * One software update row grouping the devices that report it. Its Devices column follows the
 * Items collection through the CollectionChanged handler hooked in the constructor. ToString joins
 * name, article ID and publisher.
 */
using Obvilix.Core.Common.Collections;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared.UI;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.DataStructures;
using Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;
using System.Collections.Specialized;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.RemoteSoftwareCenter.SoftwareUpdates
{
    public class Update : ExpandableBase
    {
        public Update(IExpandableView parentView) : base(parentView)
        {
            Items.CollectionChanged += Children_CollectionChanged;
            EnableItemNesting = false;
        }

        /// <summary>
        /// Adjusts by the items involved rather than recounting: a replace event that removes one
        /// device and adds one leaves Devices unchanged.
        /// </summary>
        private void Children_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            Devices -= e.OldItems?.Count ?? 0;
            Devices += e.NewItems?.Count ?? 0;
        }

        public string Id { get; set; }

        private string _name;
        [ColumnDisplay(DisplayName = "Name")]
        public string Name
        {
            get
            {
                return this._name;
            }

            set
            {
                this.SetProperty(ref this._name, value);
            }
        }

        [ColumnDisplay(DisplayName = "Publisher")]
        public string Publisher { get; set; }

        public string ArticleID { get; set; }

        [ColumnDisplay(DisplayName = "KB Article")]
        public ClickableUri Url { get; set; } = new ClickableUri();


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

        private string _source;
        [ColumnDisplay(DisplayName = "Source")]
        public string Source
        {
            get
            {
                return this._source;
            }

            set
            {
                this.SetProperty(ref this._source, value);
            }
        }

        public override string ToString()
        {
            // Name "Update A", ArticleID "123" and Publisher "P" give "Update A 123 P"; a null
            // part becomes empty text and leaves its spaces in place.
            return Name + " " + ArticleID + " " + Publisher;
        }
    }

}
