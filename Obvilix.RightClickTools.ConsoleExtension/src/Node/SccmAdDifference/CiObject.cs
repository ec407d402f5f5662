/*
 * Holds one computer's record with Active Directory fields and Configuration Manager fields side
 * by side. Every setter stores its value and then raises PropertyChangedExtended with the property
 * name, the old value and the new value, even when the two are equal. A few setters also copy
 * their value into the shared Parameters dictionary under fixed keys, so Parameters reflects the
 * latest of those writes. Handlers run inside the setter, after both the field and Parameters are
 * updated, so they see the new state.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.RightClickTools.WPF.Charts;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.SccmAdDifference
{
    /// <summary>
    /// Setters do no validation: null, empty and repeated values are stored and announced exactly
    /// as given.
    /// </summary>
    public class CiObject : INotifyPropertyChangedExtended, IConfigMgrObject
    {
        private string _name;
        public string Name
        {
            get => _name;
            set
            {
                var oldValue = _name;
                _name = value;
                // Copies the name into Parameters["ComputerName"]. A null name is stored there as
                // a null value, since a ConcurrentDictionary only requires its keys to be
                // non-null.
                Parameters["ComputerName"] = _name;
                PropertyChangedExtended?.Invoke(this, 
                    new PropertyChangedExtendedEventArgs(nameof(Name), oldValue, _name));
            }
        }

        private string _adDomain;
        public string ADDomain
        {
            get => _adDomain;
            set
            {
                var oldValue = _adDomain;
                _adDomain = value;
                // ADDomain and SccmDomain both write Parameters["Domain"], so the setter called
                // last wins. Setting ADDomain to "A" and then SccmDomain to "B" leaves "B";
                // setting ADDomain to "A" again puts back "A". Each property's getter still
                // returns its own field.
                Parameters["Domain"] = _adDomain;
                PropertyChangedExtended?.Invoke(this, 
                    new PropertyChangedExtendedEventArgs(nameof(ADDomain), oldValue, _adDomain));
            }
        }

        private string _adDistinguishedName;
        /// <summary>
        /// Unlike Name and the domains, the distinguished name stays only in its field and is never
        /// copied into Parameters.
        /// </summary>
        public string AdDistinguishedName
        {
            get => _adDistinguishedName;
            set
            {
                var oldValue = _adDistinguishedName;
                _adDistinguishedName = value;
                PropertyChangedExtended?.Invoke(this, 
                    new PropertyChangedExtendedEventArgs(nameof(AdDistinguishedName), oldValue, _adDistinguishedName));
            }
        }
        
        /// <summary>
        /// Nullable, so an absent date stays null, and null passes through the event as an old or
        /// new value like any other.
        /// </summary>
        private DateTime? _adPasswordLastSet;
        public DateTime? AdPasswordLastSet
        {
            get => _adPasswordLastSet;
            set
            {
                var oldValue = _adPasswordLastSet;
                _adPasswordLastSet = value;
                PropertyChangedExtended?.Invoke(this, 
                    new PropertyChangedExtendedEventArgs(nameof(AdPasswordLastSet), oldValue, _adPasswordLastSet));
            }
        }

        private DateTime? _adLastLogonTimestamp;
        public DateTime? AdLastLogonTimestamp
        {
            get => _adLastLogonTimestamp;
            set
            {
                var oldValue = _adLastLogonTimestamp;
                _adLastLogonTimestamp = value;
                PropertyChangedExtended?.Invoke(this, 
                    new PropertyChangedExtendedEventArgs(nameof(AdLastLogonTimestamp), oldValue, _adLastLogonTimestamp));
            }
        }

        private string _adOperatingSystem;
        public string AdOperatingSystem
        {
            get => _adOperatingSystem;
            set
            {
                var oldValue = _adOperatingSystem;
                _adOperatingSystem = value;
                PropertyChangedExtended?.Invoke(this, 
                    new PropertyChangedExtendedEventArgs(nameof(AdOperatingSystem), oldValue, _adOperatingSystem));
            }
        }
        
        private string _adOperatingSystemVersion;
        public string AdOperatingSystemVersion
        {
            get => _adOperatingSystemVersion;
            set
            {
                var oldValue = _adOperatingSystemVersion;
                _adOperatingSystemVersion = value;
                PropertyChangedExtended?.Invoke(this, 
                    new PropertyChangedExtendedEventArgs(nameof(AdOperatingSystemVersion), oldValue, _adOperatingSystemVersion));
            }
        }
        
        private DateTime? _adCreated;
        public DateTime? AdCreated
        {
            get => _adCreated;
            set
            {
                var oldValue = _adCreated;
                _adCreated = value;
                PropertyChangedExtended?.Invoke(this, 
                    new PropertyChangedExtendedEventArgs(nameof(AdCreated), oldValue, _adCreated));
            }
        }

        /// <summary>
        /// The Sccm-prefixed properties pair with the Ad-prefixed ones for the other source. Among
        /// them, only SccmDomain and SccmIpAddress write to Parameters.
        /// </summary>
        private string _sccmPrimaryUser;
        public string SccmPrimaryUser
        {
            get => _sccmPrimaryUser;
            set
            {
                var oldValue = _sccmPrimaryUser;
                _sccmPrimaryUser = value;
                PropertyChangedExtended?.Invoke(this, 
                    new PropertyChangedExtendedEventArgs(nameof(SccmPrimaryUser), oldValue, _sccmPrimaryUser));
            }
        }

        private string _sccmOperatingSystem;
        public string SccmOperatingSystem
        {
            get => _sccmOperatingSystem;
            set
            {
                var oldValue = _sccmOperatingSystem;
                _sccmOperatingSystem = value;
                PropertyChangedExtended?.Invoke(this, 
                    new PropertyChangedExtendedEventArgs(nameof(SccmOperatingSystem), oldValue, _sccmOperatingSystem));
            }
        }

        private string _sccmLastLogonUserName;
        public string SccmLastLogonUserName
        {
            get => _sccmLastLogonUserName;
            set
            {
                var oldValue = _sccmLastLogonUserName;
                _sccmLastLogonUserName = value;
                PropertyChangedExtended?.Invoke(this, 
                    new PropertyChangedExtendedEventArgs(nameof(SccmLastLogonUserName), oldValue, _sccmLastLogonUserName));
            }
        }

        private string _sccmLastLogonUserDomain;
        public string SccmLastLogonUserDomain
        {
            get => _sccmLastLogonUserDomain;
            set
            {
                var oldValue = _sccmLastLogonUserDomain;
                _sccmLastLogonUserDomain = value;
                PropertyChangedExtended?.Invoke(this, 
                    new PropertyChangedExtendedEventArgs(nameof(SccmLastLogonUserDomain), oldValue, _sccmLastLogonUserDomain));
            }
        }

        private string _sccmDomain;
        public string SccmDomain
        {
            get => _sccmDomain;
            set
            {
                var oldValue = _sccmDomain;
                _sccmDomain = value;
                // Shares the "Domain" key with ADDomain; the ADDomain setter comment shows which
                // value ends up there.
                Parameters["Domain"] = _sccmDomain;
                PropertyChangedExtended?.Invoke(this, 
                    new PropertyChangedExtendedEventArgs(nameof(SccmDomain), oldValue, _sccmDomain));
            }
        }

        private string _sccmDistinguishedName;
        public string SccmDistinguishedName
        {
            get => _sccmDistinguishedName;
            set
            {
                var oldValue = _sccmDistinguishedName;
                _sccmDistinguishedName = value;
                PropertyChangedExtended?.Invoke(this, 
                    new PropertyChangedExtendedEventArgs(nameof(SccmDistinguishedName), oldValue, _sccmDistinguishedName));
            }
        }

        private DateTime? _sccmLastCheckinTime;
        public DateTime? SccmLastCheckinTime
        {
            get => _sccmLastCheckinTime;
            set
            {
                var oldValue = _sccmLastCheckinTime;
                _sccmLastCheckinTime = value;
                PropertyChangedExtended?.Invoke(this, 
                    new PropertyChangedExtendedEventArgs(nameof(SccmLastCheckinTime), oldValue, _sccmLastCheckinTime));
            }
        }

        private DateTime? _sccmLastLogonTimestamp;
        public DateTime? SccmLastLogonTimestamp
        {
            get => _sccmLastLogonTimestamp;
            set
            {
                var oldValue = _sccmLastLogonTimestamp;
                _sccmLastLogonTimestamp = value;
                PropertyChangedExtended?.Invoke(this, 
                    new PropertyChangedExtendedEventArgs(nameof(SccmLastLogonTimestamp), oldValue, _sccmLastLogonTimestamp));
            }
        }

        /// <summary>
        /// Held as a string, not a bool, so whatever text the caller supplies is kept unchanged.
        /// </summary>
        private string _sccmClientInstalled;
        public string SccmClientInstalled
        {
            get => _sccmClientInstalled;
            set
            {
                var oldValue = _sccmClientInstalled;
                _sccmClientInstalled = value;
                PropertyChangedExtended?.Invoke(this, 
                    new PropertyChangedExtendedEventArgs(nameof(SccmClientInstalled), oldValue, _sccmClientInstalled));
            }
        }

        private string _sccmOperatingSystemVersion;
        public string SccmOperatingSystemVersion
        {
            get => _sccmOperatingSystemVersion;
            set
            {
                var oldValue = _sccmOperatingSystemVersion;
                _sccmOperatingSystemVersion = value;
                PropertyChangedExtended?.Invoke(this, 
                    new PropertyChangedExtendedEventArgs(nameof(SccmOperatingSystemVersion), oldValue, _sccmOperatingSystemVersion));
            }
        }
        
        /// <summary>
        /// Has no field of its own: it reads and writes ResourceID, giving outside code a public
        /// way to set a value whose own setter is private.
        /// </summary>
        public uint? SccmResourceId
        {
            get => ResourceID;
            set
            {
                var oldValue = ResourceID;
                ResourceID = value;
                // The event is raised under the name SccmResourceId only, so a handler watching
                // for ResourceID does not see this change even though that property's value moved.
                PropertyChangedExtended?.Invoke(this, 
                    new PropertyChangedExtendedEventArgs(nameof(SccmResourceId), oldValue, ResourceID));
            }
        }
        /// <summary>
        /// Readable from outside but writable only inside the class, so SccmResourceId is the only
        /// way in, and the two always hold the same value.
        /// </summary>
        public uint? ResourceID { get; private set; } //This is SccmResourceId

        private string _sccmIpAddress;
        public string SccmIpAddress
        {
            get => _sccmIpAddress;
            set
            {
                var oldValue = _sccmIpAddress;
                _sccmIpAddress = value;
                // Copies the address into Parameters["IPAddress"]. As with the other copied keys,
                // nothing removes the entry, so setting null leaves the key present with a null
                // value.
                Parameters["IPAddress"] = _sccmIpAddress;
                PropertyChangedExtended?.Invoke(this, 
                    new PropertyChangedExtendedEventArgs(nameof(SccmIpAddress), oldValue, _sccmIpAddress));
            }
        }

        private CiObjectType _type;
        /// <summary>
        /// Changing Type stores and announces the new CiObjectType but touches no other field and
        /// no Parameters entry.
        /// </summary>
        public CiObjectType Type
        {
            get =>  _type;
            set
            {
                var oldValue = _type;
                _type = value;
                PropertyChangedExtended?.Invoke(this, 
                    new PropertyChangedExtendedEventArgs(nameof(Type), oldValue, _type));

            }
        }

        /// <summary>
        /// Created once and exposed without a setter, so callers change this one instance.
        /// ConcurrentDictionary lets setters on different threads write keys without corrupting it,
        /// but each change event is raised on the thread that made the write.
        /// </summary>
        public IDictionary<string, object> Parameters { get; } = new ConcurrentDictionary<string, object>();
        /// <summary>
        /// Raised synchronously through a null-conditional call, so with no subscribers the setters
        /// only update state. An exception thrown by a handler leaves the setter after the new
        /// value is already stored.
        /// </summary>
        public event PropertyChangedExtendedEventHandler PropertyChangedExtended;
    }
}
