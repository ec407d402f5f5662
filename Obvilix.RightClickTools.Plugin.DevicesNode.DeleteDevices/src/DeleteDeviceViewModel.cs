/*
 * Holds the user's choices for deleting devices: four on/off criteria (unknown devices, MAC
 * address, SMBIOS GUID, time created), the MAC address and GUID lists, and a time span. Each bool
 * and the time span raise PropertyChanged on every set, even when the value is unchanged. The
 * lists and Start raise nothing, so bound views see only item changes made inside the existing
 * collections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Collections.ObjectModel;
using Obvilix.Windows.Input;

namespace Obvilix.RightClickTools.Plugin.DevicesNode.DeleteDevices
{
    public class DeleteDeviceViewModel : INotifyPropertyChanged
    {
        public DeleteDeviceViewModel()
        {
            // ObservableCollection raises CollectionChanged as items are added or cleared, so
            // bindings on the lists follow edits made in place.
            MacAddresses = new ObservableCollection<string>();
            SmbiosGuids = new ObservableCollection<string>();
            // Time span used with DeleteByTimeCreated; it defaults to one hour.
            TimeCreated = TimeSpan.FromHours(1);
        }

        /// <summary>
        /// Never assigned here, so it stays null until a caller sets it, and setting it later
        /// raises no PropertyChanged.
        /// </summary>
        public Command Start { get; set; }

        private bool _deleteUnknownDevices;
        public bool DeleteUnknownDevices
        {
            get { return _deleteUnknownDevices; }
            set
            {
                _deleteUnknownDevices = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DeleteUnknownDevices)));
            }
        }

        private bool _deleteByMacAddress;
        public bool DeleteByMacAddress
        {
            get { return _deleteByMacAddress; }
            set
            {
                _deleteByMacAddress = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DeleteByMacAddress)));
            }
        }

        /// <summary>
        /// Filled by the window with trimmed, non-empty lines; assigning a new list through the
        /// setter sends no notification.
        /// </summary>
        public IList<string> MacAddresses { get; set; }

        private bool _deleteBySmbiosGuid;
        public bool DeleteBySmbiosGuid
        {
            get { return _deleteBySmbiosGuid; }
            set
            {
                _deleteBySmbiosGuid = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DeleteBySmbiosGuid)));
            }
        }

        public IList<string> SmbiosGuids { get; set; }

        private bool _deleteByTimeCreated;
        public bool DeleteByTimeCreated
        {
            get { return _deleteByTimeCreated; }
            set
            {
                _deleteByTimeCreated = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DeleteByTimeCreated)));
            }
        }

        private TimeSpan _timeCreated;
        public TimeSpan TimeCreated
        {
            get { return _timeCreated; }
            set
            {
                _timeCreated = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(TimeCreated)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
