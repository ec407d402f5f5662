/*
 * Device contract used by SoftwareUpdatesResults. MissingUpdates and InstalledUpdates are added to
 * right after a device is made with new T, so an implementation must create them in its
 * constructor.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Obvilix.RightClickTools.Dto.DashboardResults
{
    public interface ISoftwareUpdateDevice : ISoftwareUpdateObject
    {
        string IpAddress { get; set; }
        string Domain { get; set; }
        uint Client { get; set; }
        DeviceCompliance DeviceCompliance { get; set; }
        string State { get; }

        ICollection<SoftwareUpdate> MissingUpdates { get; set; }
        ObservableCollection<SoftwareUpdate> FilteredMissingUpdates { get; set; }

        ICollection<SoftwareUpdate> InstalledUpdates { get; set; }
    }
}
