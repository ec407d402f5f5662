/*
 * Holds one device's software update compliance data for the console. As the name, IP address and
 * domain are set, they are copied into a thread-safe parameter dictionary.
 */
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.RightClickTools.Common.Extensions;
using Obvilix.RightClickTools.Dto.DashboardResults;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.SoftwareUpdates
{
    public class ConsoleSoftwareUpdateDevice : ISoftwareUpdateDevice, ISoftwareUpdateObject, IConfigMgrObject
    {
        private string _name;
        private string _ipAddress;
        private string _domain;

        public string IpAddress
        {
            get { return _ipAddress; }
            set 
            {
                _ipAddress = value;
                // Setting this property also stores the value under the IPAddress key. Assigning
                // the field directly would leave Parameters stale; the same holds for Domain and
                // Name.
                Parameters["IPAddress"] = _ipAddress;
            }
        }

        public string Domain
        {
            get { return _domain; }
            set 
            {
                _domain = value;
                Parameters["Domain"] = _domain;
            }
        }

        public uint Client { get; set; }

        public DeviceCompliance DeviceCompliance { get; set; }

        public ObservableCollection<SoftwareUpdate> FilteredMissingUpdates { get; set; } = new ObservableCollection<SoftwareUpdate>();

        public string State
        {
            get
            {
                // State is worked out from DeviceCompliance on each read rather than stored, so it
                // always follows the current compliance value.
                return DeviceCompliance.GetDisplayName();
            }
        }

        public uint ID { get; set; }

        public string Name
        {
            get => _name;
            set
            {
                _name = value;
                Parameters["ComputerName"] = _name;
            }
        }

        /// <summary>
        /// ResourceID just exposes ID, so it always has a value despite its nullable type.
        /// </summary>
        public uint? ResourceID => ID;

        public ICollection<SoftwareUpdate> MissingUpdates { get; set; } = new List<SoftwareUpdate>();

        public ICollection<SoftwareUpdate> InstalledUpdates { get; set; } = new List<SoftwareUpdate>();

        /// <summary>
        /// Parameters has no setter. In this class only the Name, IpAddress and Domain setters fill
        /// it, so each key is missing until its property is first set.
        /// </summary>
        public IDictionary<string, object> Parameters { get; } = new ConcurrentDictionary<string, object>();
    }
}
