/*
 * Holds the data gathered for one computer during a LAPS scan. Each property setter stores the new
 * value and then raises PropertyChangedExtended with both the old and the new value. The
 * ComputerName, Domain and IpAddress setters also copy their value into a shared dictionary, which
 * callers read through Parameters. That dictionary exists before any setter runs, because field
 * initializers run before the constructor.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.RightClickTools.ConsoleExtension.Node;
using Obvilix.RightClickTools.WPF.Charts;
namespace Obvilix.RightClickTools.ConsoleExtension.Node.LapsScan
{
	/// <summary>
	/// Setters raise the event even when the new value equals the old one, so handlers may get
	/// notices in which oldValue and newValue match.
	/// </summary>
	public class AdObject : INotifyPropertyChangedExtended, IConfigMgrObject {
		private string _computerName;
		private string _domain;
		private string _DistinguishedName;
		private DateTime? _PasswordLastSet;
		private string _OperatingSystem;
		private string _OperatingSystemVersion;
		private DateTime? _Created;
		private DateTime? _lapsPasswordExpiration;
		private string _ipAddress;
		private uint? _resourceId;
		private HasLaps _type;
		private LapsClientInstalled _lapsClient;

		public string ComputerName {
			get => _computerName;
			set {
				var oldValue = _computerName;
				_computerName = value;
				// The indexer adds the key or overwrites it, so setting the property again
				// replaces the entry rather than failing. A null name is stored as a null value
				// under this key.
				_parameters["ComputerName"] = _computerName;
				PropertyChangedExtended?.Invoke( this, new PropertyChangedExtendedEventArgs(nameof( ComputerName), oldValue, _computerName));
			}
		}

		public string Domain {
			get => _domain;
			set {
				var oldValue = _domain;
				_domain = value;
				_parameters["Domain"] = _domain;
				PropertyChangedExtended?.Invoke( this, new PropertyChangedExtendedEventArgs(nameof( Domain), oldValue, _domain));
			}
		}

		public string DistinguishedName {
			get => _DistinguishedName;
			set {
				var oldValue = _DistinguishedName;
				_DistinguishedName = value;
				// Unlike ComputerName, Domain and IpAddress, this setter and the ones below only
				// raise the event and write nothing into Parameters.
				PropertyChangedExtended?.Invoke( this, new PropertyChangedExtendedEventArgs(nameof( DistinguishedName), oldValue, _DistinguishedName));
			}
		}

		public DateTime? PasswordLastSet {
			get => _PasswordLastSet;
			set {
				var oldValue = _PasswordLastSet;
				_PasswordLastSet = value;
				PropertyChangedExtended?.Invoke( this, new PropertyChangedExtendedEventArgs(nameof( PasswordLastSet), oldValue, _PasswordLastSet));
			}
		}

		public string OperatingSystem {
			get => _OperatingSystem;
			set {
				var oldValue = _OperatingSystem;
				_OperatingSystem = value;
				PropertyChangedExtended?.Invoke( this, new PropertyChangedExtendedEventArgs(nameof( OperatingSystem), oldValue, _OperatingSystem));
			}
		}

		public string OperatingSystemVersion {
			get => _OperatingSystemVersion;
			set {
				var oldValue = _OperatingSystemVersion;
				_OperatingSystemVersion = value;
				PropertyChangedExtended?.Invoke( this, new PropertyChangedExtendedEventArgs(nameof( OperatingSystemVersion), oldValue, _OperatingSystemVersion));
			}
		}

		public DateTime? Created {
			get => _Created;
			set {
				var oldValue = _Created;
				_Created = value;
				PropertyChangedExtended?.Invoke( this, new PropertyChangedExtendedEventArgs(nameof( Created), oldValue, _Created));
			}
		}

		public DateTime? LapsPasswordExpiration {
			get => _lapsPasswordExpiration;
			set {
				var oldValue = _lapsPasswordExpiration;
				_lapsPasswordExpiration = value;
				PropertyChangedExtended?.Invoke( this, new PropertyChangedExtendedEventArgs(nameof( LapsPasswordExpiration), oldValue, _lapsPasswordExpiration));
			}
		}

		public string IpAddress {
			get => _ipAddress;
			set {
				var oldValue = _ipAddress;
				_ipAddress = value;
				// The key is written as "IPAddress", with a different casing from the property
				// name, so code that reads Parameters must use this exact spelling.
				_parameters["IPAddress"] = _ipAddress;
				PropertyChangedExtended?.Invoke( this, new PropertyChangedExtendedEventArgs(nameof( IpAddress), oldValue, _ipAddress));
			}
		}

		public uint? ResourceID {
			get => _resourceId;
			set {
				var oldValue = _resourceId;
				_resourceId = value;
				PropertyChangedExtended?.Invoke( this, new PropertyChangedExtendedEventArgs(nameof( ResourceID), oldValue, _resourceId));
			}
		}

		public HasLaps Type {
			get => _type;
			set {
				var oldValue = _type;
				_type = value;
				PropertyChangedExtended?.Invoke( this, new PropertyChangedExtendedEventArgs(nameof( Type), oldValue, _type));
			}
		}

		public LapsClientInstalled LapsClient {
			get => _lapsClient;
			set {
				var oldValue = _lapsClient;
				_lapsClient = value;
				PropertyChangedExtended?.Invoke( this, new PropertyChangedExtendedEventArgs(nameof( LapsClient), oldValue, _lapsClient));
			}
		}

		/// <summary>
		/// A key appears here only after its setter has run once. Until then, Parameters has no
		/// "ComputerName", "Domain" or "IPAddress" entry, so readers should check for the key
		/// before using it.
		/// </summary>
		private IDictionary<string, object> _parameters = new ConcurrentDictionary<string, object>();

		public IDictionary<string, object> Parameters => _parameters;

		/// <summary>
		/// Each change is raised on the thread that called the setter.
		/// </summary>
		public event PropertyChangedExtendedEventHandler PropertyChangedExtended;
	}
}
