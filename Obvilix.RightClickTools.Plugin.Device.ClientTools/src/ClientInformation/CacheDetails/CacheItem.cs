/*
 * A grouped result row for one cache content version, with one CacheItemDevice child per computer
 * that holds it. A handler on the child collection keeps three derived columns current: the device
 * count and the largest and smallest size. Additions are applied incrementally. Removals and
 * resets recompute the values from the remaining children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvilix.Core.Common.Collections;
using Obvilix.RightClickTools.Plugin.Device.ClientTools.ClientInformation.CacheDetails;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using System.ComponentModel;
using System.Collections.Specialized;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.ClientInformation.CacheDetails
{
    public class CacheItem : ExpandableBase
    {

        private string _contentName;
        private uint? _maxSize;
        private uint? _minSize;
        private int _devices;

        public CacheItem(IExpandableView parentView) : base(parentView)
        {
            // The handler runs on every change to Items, so Devices, MaxSize and MinSize never
            // need to be set by callers.
            Items.CollectionChanged += Children_CollectionChanged;
            EnableItemNesting = false;
        }

        /// <summary>
        /// Assumes every child is a CacheItemDevice with a non-null Size, because Size.Value throws
        /// on null.
        /// </summary>
        private void Children_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Applies the add/remove delta; for example, one added child takes Devices from 2 to
            // 3. A Reset has no OldItems, so the recount in the branch below covers it.
            Devices -= e.OldItems?.Count ?? 0;
            Devices += e.NewItems?.Count ?? 0;

            // A minimum or maximum cannot be undone incrementally, so any removal or reset rescans
            // the remaining children. An empty collection sets both sizes to null.
            if (e.OldItems != null || e.Action == NotifyCollectionChangedAction.Reset)
            {
                var sizes = Items.OfType<CacheItemDevice>().Select(d => d.Size.Value).ToList();
                MaxSize = sizes.Count > 0 ? sizes.Max() : (uint?)null;
                MinSize = sizes.Count > 0 ? sizes.Min() : (uint?)null;
                Devices = Items.Count;
            }
            else if (e.NewItems != null)
            {
                // Additions only extend the existing range. For example, with sizes 100 and 250,
                // adding 50 gives MinSize 50 and leaves MaxSize at 250.
                foreach (CacheItemDevice item in e.NewItems)
                {
                    if (MaxSize.HasValue)
                    {
                        MaxSize = Math.Max(MaxSize.Value, item.Size.Value);
                    }
                    else
                    {
                        MaxSize = item.Size.Value;
                    }

                    if (MinSize.HasValue)
                    {
                        MinSize = Math.Min(MinSize.Value, item.Size.Value);
                    }
                    else
                    {
                        MinSize = item.Size.Value;
                    }
                }
            }
        }

        [ColumnDisplay(DisplayName = "Content Name")]
        public string ContentName
        {
            get => _contentName;
            set => SetProperty(ref _contentName, value);
        }




        /// <summary>
        /// Kept without a column, as the lookup key for names.
        /// </summary>
        public string ContentId { get; set; }

        [ColumnDisplay(DisplayName = "Version")]
        public string Version { get; set; }

        /// <summary>
        /// The largest device copy fills the single size column; MinSize is tracked but has no
        /// column.
        /// </summary>
        [ColumnDisplay(DisplayName = "Size (KB)")]
        public uint? MaxSize
        {
            get => _maxSize;
            set => SetProperty(ref _maxSize, value);
        }

        public uint? MinSize
        {
            get => _minSize;
            set => SetProperty(ref _minSize, value);
        }

        [ColumnDisplay(DisplayName = "Devices")]
        public int Devices
        {
            get => _devices;
            set => SetProperty(ref _devices, value);
        }

        public override string ToString()
        {
            return string.Format("{0} {1} {2}", ContentName, Version, MaxSize);
        }

        /// <summary>
        /// One computer's copy of the content. CacheID identifies it in delete requests, and
        /// Location builds the browse path.
        /// </summary>
        public class CacheItemDevice : ExpandableBase, IConfigMgrObject
        {
            [ColumnDisplay(DisplayName = "Name")]
            public string ComputerName { get; set; }

            [ColumnDisplay(DisplayName = "Location")]
            public string Location { get; set; }

            [ColumnDisplay(DisplayName = "Size (KB)")]
            public uint? Size { get; set; }

            [ColumnDisplay(DisplayName = "Last Used")]
            public DateTime? LastUsed { get; set; }

            [ColumnDisplay(DisplayName = "Persistent")]
            public bool Persistent { get; set; }

            [ColumnDisplay(DisplayName = "Cache ID")]
            public string CacheID { get; set; }

            public string IP { get; set; }

            public uint? ResourceID { get; set; }

            /// <summary>
            /// The input parameter set the device was queried with, kept as given by the caller.
            /// </summary>
            public IDictionary<string, object> Parameters { get; set; }

            public string Domain { get; set; }

            public CacheItemDevice(IExpandableView parentView) : base(parentView)
            {

            }
        }
    }
}
