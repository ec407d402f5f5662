using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.microsoft.windows.storage
{
	// RootNamespace: root\Microsoft\Windows\Storage
	// ClassName: MSFT_StorageNodeToStorageEnclosure
	// ClassDescription: Association mapping a StorageNode to a StorageEnclosure 
	// DisplayName: MSFT StorageNode To StorageEnclosure
	// The following properties correspond to the Win32 class properties.
	public class MSFT_StorageNodeToStorageEnclosure
	{
		// Used to create an instance when there is a ManagementObject from any source.
		public ManagementObject ManagementObject { get; set; }
		// Property CurrentSensorOperationalStatus description: Current sensor operational status for this storage node.
		// Property type description: uint16
		// Property is nullable: True
		// Property is array: True
		public System.Nullable<uint>[] CurrentSensorOperationalStatus
		{
			get
			{
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["CurrentSensorOperationalStatus"]);
			}
			set
			{
				ManagementObject["CurrentSensorOperationalStatus"] = value;
			}
		}
		// Property EnclosureNumber description: Current StorageNode's enclosure number
		// Property type description: uint32
		// Property is nullable: True
		// Property is array: False
		public System.Nullable<uint> EnclosureNumber
		{
			get
			{
				return ManagementObject["EnclosureNumber"] as System.Nullable<uint>;
			}
			set
			{
				ManagementObject["EnclosureNumber"] = value;
			}
		}
		// Property FanOperationalStatus description: Array of fan operational statuses indexed by fan number.
		// Property type description: uint16
		// Property is nullable: True
		// Property is array: True
		public System.Nullable<uint>[] FanOperationalStatus
		{
			get
			{
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["FanOperationalStatus"]);
			}
			set
			{
				ManagementObject["FanOperationalStatus"] = value;
			}
		}
		// Property HealthStatus description: HealthStatus for this enclosure.
		// Property type description: uint16
		// Property is nullable: True
		// Property is array: False
		public System.Nullable<uint> HealthStatus
		{
			get
			{
				return ManagementObject["HealthStatus"] as System.Nullable<ushort>;
			}
			set
			{
				ManagementObject["HealthStatus"] = value;
			}
		}
		// Property IOControllerOperationalStatus description: Array of IOController operational statuses.
		// Property type description: uint16
		// Property is nullable: True
		// Property is array: True
		public System.Nullable<uint>[] IOControllerOperationalStatus
		{
			get
			{
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["IOControllerOperationalStatus"]);
			}
			set
			{
				ManagementObject["IOControllerOperationalStatus"] = value;
			}
		}
		// Property IsPhysicallyConnected description: Indicates whether enclosure is connected to this storage node (via PhysicalConnector).
		// Property type description: System.Boolean
		// Property is nullable: True
		// Property is array: False
		public System.Nullable<bool> IsPhysicallyConnected
		{
			get
			{
				return ManagementObject["IsPhysicallyConnected"] as System.Nullable<bool>;
			}
			set
			{
				ManagementObject["IsPhysicallyConnected"] = value;
			}
		}
		// Property PowerSupplyOperationalStatus description: Current power supply operational status for this storage node.
		// Property type description: uint16
		// Property is nullable: True
		// Property is array: True
		public System.Nullable<uint>[] PowerSupplyOperationalStatus
		{
			get
			{
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerSupplyOperationalStatus"]);
			}
			set
			{
				ManagementObject["PowerSupplyOperationalStatus"] = value;
			}
		}
		// Property StorageEnclosure description: StorageEnclosure associated with this pairing.
		// Property type description: reference
		// Property is nullable: True
		// Property is array: False
		public string StorageEnclosure
		{
			get
			{
				return ManagementObject["StorageEnclosure"] as string;
			}
			set
			{
				ManagementObject["StorageEnclosure"] = value;
			}
		}
		// Property StorageNode description: StorageNode associated with this pairing.
		// Property type description: reference
		// Property is nullable: True
		// Property is array: False
		public string StorageNode
		{
			get
			{
				return ManagementObject["StorageNode"] as string;
			}
			set
			{
				ManagementObject["StorageNode"] = value;
			}
		}
		// Property TemperatureSensorOperationalStatus description: Array of temperature sensor operational statuses indexed by temperature sensor index.
		// Property type description: uint16
		// Property is nullable: True
		// Property is array: True
		public System.Nullable<uint>[] TemperatureSensorOperationalStatus
		{
			get
			{
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["TemperatureSensorOperationalStatus"]);
			}
			set
			{
				ManagementObject["TemperatureSensorOperationalStatus"] = value;
			}
		}
		// Property VoltageSensorOperationalStatus description: Array of voltage sensor operational statuses indexed by voltage sensor index.
		// Property type description: uint16
		// Property is nullable: True
		// Property is array: True
		public System.Nullable<uint>[] VoltageSensorOperationalStatus
		{
			get
			{
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["VoltageSensorOperationalStatus"]);
			}
			set
			{
				ManagementObject["VoltageSensorOperationalStatus"] = value;
			}
		}
		// Constructor 1
		public MSFT_StorageNodeToStorageEnclosure(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		#region Enumerate Instances
		// GetInstances() method translates to a CIM EnumerateInstances call.
		// WMI Namespace path (ROOT\Microsoft\Windows\Storage)).
		// <param name="computerName">Name of the computer*</param>
		// <param name="filter">Used to filter the results. This value would be the WHERE clause in a WQL (Windows Query Language) statement.</param>
		// <param name="connectTimeout">Timeout in seconds to connect to remote computer. Default timeout is 20 seconds.</param>
		// <returns>List of MSFT_StorageNodeToStorageEnclosure objects that represent the results of this EnumerateInstances operation.</returns>
		public static IList<MSFT_StorageNodeToStorageEnclosure> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var instances = new List<MSFT_StorageNodeToStorageEnclosure>();
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
			scope.Connect();
			var queryString = "select * from MSFT_StorageNodeToStorageEnclosure";
			if (!string.IsNullOrEmpty(filter))
			{
				queryString += " where " + filter;
			}
			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, 0, connectTimeout);
			foreach (ManagementObject obj in searcher.Get())
				instances.Add(new MSFT_StorageNodeToStorageEnclosure(obj));
			return instances;
		}
		#endregion
		#region Methods
		#endregion
	}
}
