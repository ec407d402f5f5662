/*
 * Holds one computer's inventory record: identity, directory data, hardware model, firmware state,
 * operating system, network address and top console user. Each property setter stores the new
 * value and then raises PropertyChangedExtended with the property name, the previous value and the
 * new value. ComputerName and IpAddress are also copied into a shared key/value dictionary exposed
 * as Parameters. Nothing in the type orders the setter calls, and the constructor leaves every
 * field at its default.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.RightClickTools.WPF.Charts;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.HardwareScan
{
    /// <summary>
    /// Holds per-device fields behind setters that report old and new values. Listeners on
    /// PropertyChangedExtended see each assignment after the backing field has already changed.
    /// </summary>
    public class Device : INotifyPropertyChangedExtended, IConfigMgrObject
    {
        #region MFG ENUM
            /// <summary>
            /// Members take implicit values 0 to 10 in declaration order, so default(MFG) is Dell
            /// and a new Device reads Dell until Manufacturer is assigned. Unknown is the only
            /// member carrying a Color attribute.
            /// </summary>
            public enum MFG
            {
                Dell,
                HP,
                Lenovo,
                Microsoft,
                VMWare,
                Asus,
                Toshiba,
                Acer,
                Samsung,
                Other,
                [Color("#323E48")]
                Unknown,
            }
        #endregion

        #region Events
        /// <summary>
        /// Raised by every setter, even when the assigned value equals the current one. The
        /// null-conditional invoke means an assignment with no subscribers just stores the value.
        /// </summary>
        public event PropertyChangedExtendedEventHandler PropertyChangedExtended;
        #endregion

        #region Private Fields

        private string _computerName;
        private string _domain;
        private string _DistinguishedName;

        private MFG _manufacturer;
        private string _model;
        private ChassisTypes _chassisType;
        private UEFI _uefiStatus;
        private SecureBoot _secureBootStatus;
        private string _biosVersion;
        private string _operatingSystem;
        private Version _osVersion;
        private string _ipAddress;
        private uint? _resourceId;
        /// <summary>
        /// Created once per Device and never replaced. Only the ComputerName and IpAddress setters
        /// write to it, and indexer assignment adds a missing key or overwrites an existing one.
        /// </summary>
        private IDictionary<string, object> _parameters = new ConcurrentDictionary<string, object>();
        private string _topConsoleUser;
        #endregion

        #region Properties
        public string ComputerName
        {
            get { return _computerName; }
            set {
                // The previous value is read before the field is overwritten, so the event
                // arguments carry both the before and after values.
                var oldName = _computerName;
                _computerName = value;
                // Mirrored into Parameters on every assignment, including null, so the dictionary
                // entry always matches the property after a set.
                _parameters["ComputerName"] = _computerName;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs("ComputerName", oldName, _computerName)); }
        }

        public string Domain
        {
            get { return _domain; }
            set
            {
                var oldName = _domain;
                _domain = value;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs("Domain", oldName, _domain));
            }
        }

        public string DistinguishedName
        {
            get { return _DistinguishedName; }
            set
            {
                var oldName = _DistinguishedName;
                _DistinguishedName = value;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs("DistinguishedName", oldName, _DistinguishedName));
            }
        }

        public MFG Manufacturer
        {
            get { return _manufacturer; }
            set { 
                var oldvalue = _manufacturer;
                _manufacturer = value;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs("Manufacturer", oldvalue, _manufacturer)); }
        }

        public string Model
        {
            get { return _model; }
            set
            {
                var oldvalue = _model;
                _model = value;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs("Model", oldvalue, _model));
            }
        }

        public ChassisTypes ChassisType
        {
            get { return _chassisType; }
            set
            {
                var oldvalue = _chassisType;
                _chassisType = value;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs("ChassisType", oldvalue, _chassisType));
            }
        }

        public UEFI UefiStatus
        {
            get { return _uefiStatus; }
            set
            {
                var oldvalue = _uefiStatus;
                _uefiStatus = value;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs("UefiStatus", oldvalue, _uefiStatus));
            }
        }

        public SecureBoot SecureBootStatus
        {
            get { return _secureBootStatus; }
            set
            {
                var oldvalue = _secureBootStatus;
                _secureBootStatus = value;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs("SecureBootStatus", oldvalue, _secureBootStatus));
            }
        }

        public string BiosVersion
        {
            get { return _biosVersion; }
            set
            {
                var oldvalue = _biosVersion;
                _biosVersion = value;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs("BiosVersion", oldvalue, _biosVersion));
            }
        }

        public string OperatingSystem
        {
            get { return _operatingSystem; }
            set
            {
                var oldvalue = _operatingSystem;
                _operatingSystem = value;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs("OperatingSystem", oldvalue, _operatingSystem));
            }
        }

        /// <summary>
        /// Holds a System.Version reference, which stays null until assigned.
        /// </summary>
        public Version OSVersion
        {
            get { return _osVersion; }
            set
            {
                var oldvalue = _osVersion;
                _osVersion = value;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs("OSVersion", oldvalue, _osVersion));
            }
        }
        public string IpAddress
        {
            get { return _ipAddress; }
            set
            {
                var oldvalue = _ipAddress;
                _ipAddress = value;
                // The key is "IPAddress", which differs in casing from the property name
                // "IpAddress", so lookups in Parameters must use this exact key.
                _parameters["IPAddress"] = _ipAddress;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs("IpAddress", oldvalue, _ipAddress));
            }
        }

        /// <summary>
        /// Nullable, so a device with no resource ID reads null rather than 0.
        /// </summary>
        public uint? ResourceID
        {
            get { return _resourceId; }
            set
            {
                var oldvalue = _resourceId;
                _resourceId = value;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs("ResourceID", oldvalue, _resourceId));
            }
        }
        /// <summary>
        /// Returns the live dictionary instance itself. Entries added by callers stay visible here,
        /// and later ComputerName or IpAddress sets overwrite the matching keys.
        /// </summary>
        public IDictionary<string, object> Parameters => _parameters;

        public string TopConsoleUser
        {
            get { return _topConsoleUser; }
            set
            {
                var oldValue = _topConsoleUser;
                _topConsoleUser = value;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs("TopConsoleUser", oldValue, _topConsoleUser));
            }
        }
        #endregion

        /// <summary>
        /// Leaves every field at its default, so Parameters starts empty until ComputerName or
        /// IpAddress is set.
        /// </summary>
        public Device()
        {
        }
    }
}
