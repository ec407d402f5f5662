/*
 * Display row for one maintenance window in the device collections window, holding its values as
 * plain settable properties.
 */
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using System;
using static Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions.MaintenanceWindow;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.ShowCollections
{
    public class MaintenanceWindowViewModel
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public uint Duration { get; set; }
        public DateTime StartTime { get; set; }
        public WindowType Type { get; set; }
        public string CollectionID { get; set; }
        public string CollectionName { get; set; }
        public string CollectionFolder { get; set; }
        public bool IsEnabled { get; set; }

        /// <summary>
        /// Every field is copied from the maintenance window itself except the folder. The loader
        /// passes the folder in from the owning collection's FolderPath.
        /// </summary>
        public MaintenanceWindowViewModel(MaintenanceWindow mw, string collectionFolder)
        {
            Name = mw.Name;
            Description = mw.Description;
            Duration = mw.Duration;
            StartTime = mw.StartTime;
            Type = mw.Type;
            CollectionID = mw.CollectionID;
            CollectionName = mw.CollectionName;
            CollectionFolder = collectionFolder;
            IsEnabled = mw.IsEnabled;
        }
    }
}
