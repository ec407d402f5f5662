using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    ///Represents a portion of contiguous physical media that can be allocated or assigned. A PhysicalExtent results from having partitioned a MediaAccess Device into physical blocks that are allocated for some purpose, such as a LogicalDisk (the result of bounding a PhysicalExtent with a File System Format.) MediaAccessDevices use PhysicalMedia, which can have different types of packaging. A Disk Drive is one example of a MediaAccessDevice that operates on DeviceFile(s), MagneticDisk or Tape media.
	public class CIM_PhysicalExtent // Class
	{
		public ManagementObject ManagementObject { get; set;}

		///Indicates whether the media device provides read, write, or read/write access to the PhysicalMedia.
		///Unknown (0) - The access indicates neither read or write the PhysicalMedia.
		///Readable (1) - The access supports read from PhysicalMedia
		///Writeable (2) - The access supports write to the PhysicalMedia
		///Read/Write (3) - The access supports both read and write to PhysicalMedia.
		public uint? Access
		{
			get
			{
				return ManagementObject["Access"] as ushort?;
			}
			set
			{
				ManagementObject["Access"] = value;
			}
		}

		///Availability and Status bit[7..0]
		public uint? Availability
		{
			get
			{
				return ManagementObject["Availability"] as ushort?;
			}
			set
			{
				ManagementObject["Availability"] = value;
			}
		}

		///Defines the block size of the Extent. This value is obtained from the READ CAPACITY command.
		public ulong? BlockSize
		{
			get
			{
				return ManagementObject["BlockSize"] as ulong?;
			}
			set
			{
				ManagementObject["BlockSize"] = value;
			}
		}

		///The Caption property is a short textual description (one-line string) of the object.
		public string Caption
		{
			get
			{
				return ManagementObject["Caption"] as string;
			}
			set
			{
				ManagementObject["Caption"] = value;
			}
		}

		///Windows Device Manager error code for a device
		public uint? ConfigManagerErrorCode
		{
			get
			{
				return ManagementObject["ConfigManagerErrorCode"] as uint?;
			}
			set
			{
				ManagementObject["ConfigManagerErrorCode"] = value;
			}
		}

		///Microsoft Windows uses the information supplied by the driver in the registry to control the device. If this property is TRUE, the user can modify this configuration in the device property sheet.
		public bool? ConfigManagerUserConfig
		{
			get
			{
				return ManagementObject["ConfigManagerUserConfig"] as bool?;
			}
			set
			{
				ManagementObject["ConfigManagerUserConfig"] = value;
			}
		}

		///Name of the first concrete class that appears in the inheritance chain used in the creation of an instance. When used with the other key properties of the class, this property allows all instances of this class and its subclasses to be uniquely identified.
		public string CreationClassName
		{
			get
			{
				return ManagementObject["CreationClassName"] as string;
			}
			set
			{
				ManagementObject["CreationClassName"] = value;
			}
		}

		///The Description property provides a textual description of the object.
		public string Description
		{
			get
			{
				return ManagementObject["Description"] as string;
			}
			set
			{
				ManagementObject["Description"] = value;
			}
		}

		///An address or other identifying information for a physical extent
		public string DeviceID
		{
			get
			{
				return ManagementObject["DeviceID"] as string;
			}
			set
			{
				ManagementObject["DeviceID"] = value;
			}
		}

		///Indicates that the error data for the media device was cleared. The reset method will clear this value.
		public bool? ErrorCleared
		{
			get
			{
				return ManagementObject["ErrorCleared"] as bool?;
			}
			set
			{
				ManagementObject["ErrorCleared"] = value;
			}
		}

		///Capture a descriptive string to detail the error and its conditions of the last error. The reset method will clear this value.
		public string ErrorDescription
		{
			get
			{
				return ManagementObject["ErrorDescription"] as string;
			}
			set
			{
				ManagementObject["ErrorDescription"] = value;
			}
		}

		///A free-form string describing the type of error detection and correction employed by this device.
		public string ErrorMethodology
		{
			get
			{
				return ManagementObject["ErrorMethodology"] as string;
			}
			set
			{
				ManagementObject["ErrorMethodology"] = value;
			}
		}

		///Indicates when the object was installed. Lack of a value does not indicate that the object is not installed.
		public DateTime? InstallDate
		{
			get
			{
				if(ManagementObject["InstallDate"] != null)
					return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
				else
					return null;
			}
			set
			{
				ManagementObject["InstallDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
			}
		}

		///Operating System Device Management Error-Code encountered while gathering information about the Device. The current values are defined in the Win32 Programmers Reference. Look-up the GetLastError function.
		public uint? LastErrorCode
		{
			get
			{
				return ManagementObject["LastErrorCode"] as uint?;
			}
			set
			{
				ManagementObject["LastErrorCode"] = value;
			}
		}

		///The Name property defines the label by which the object is known. When subclassed, the Name property can be overridden to be a Key property.
		public string Name
		{
			get
			{
				return ManagementObject["Name"] as string;
			}
			set
			{
				ManagementObject["Name"] = value;
			}
		}

		///The number of blocks for the extent
		public ulong? NumberOfBlocks
		{
			get
			{
				return ManagementObject["NumberOfBlocks"] as ulong?;
			}
			set
			{
				ManagementObject["NumberOfBlocks"] = value;
			}
		}

		///The PNPDevice Device identifier of the logical device.
		public string PNPDeviceID
		{
			get
			{
				return ManagementObject["PNPDeviceID"] as string;
			}
			set
			{
				ManagementObject["PNPDeviceID"] = value;
			}
		}

		///List of power management capabilities, which the device is capable of providing. Because power management is enabled at the driver level, not all drivers can support all the capabilities defined in the ACPI specification. For example, drivers can report but not necessarily enable wake-up. Some drivers simply do not report certain capabilities. Defined values below - Unknown (0), Not Supported (1), Disabled (2), Enabled (3), Power Saving Modes Entered Automatically (4), Power State Settable (5), Power Cycling Supported (6), Timer Wake-up Supported (7);
		public uint?[] PowerManagementCapabilities
		{
			get
			{
				return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]);
			}
			set
			{
				ManagementObject["PowerManagementCapabilities"] = value;
			}
		}

		///Boolean indicating whether the device can be power managed - can be put into a power save state by the operating system
		public bool? PowerManagementSupported
		{
			get
			{
				return ManagementObject["PowerManagementSupported"] as bool?;
			}
			set
			{
				ManagementObject["PowerManagementSupported"] = value;
			}
		}

		///Describes the purpose of this chosen physical extent. Example values include: "Primary extent for disk 1" and "Logical disk E:
		public string Purpose
		{
			get
			{
				return ManagementObject["Purpose"] as string;
			}
			set
			{
				ManagementObject["Purpose"] = value;
			}
		}

		///String that indicates the current status of the object.
		public string Status
		{
			get
			{
				return ManagementObject["Status"] as string;
			}
			set
			{
				ManagementObject["Status"] = value;
			}
		}

		///State of the logical device. If this property does not apply to the logical device, the value 5 (Not Applicable) should be used.
		public uint? StatusInfo
		{
			get
			{
				return ManagementObject["StatusInfo"] as ushort?;
			}
			set
			{
				ManagementObject["StatusInfo"] = value;
			}
		}

		///Name of the scoping system's creation class. Uniquely identifies by inheritance, SystemCreationClassName string from CIM_ManagedSystemElement on which dependent element is scoped.
		public string SystemCreationClassName
		{
			get
			{
				return ManagementObject["SystemCreationClassName"] as string;
			}
			set
			{
				ManagementObject["SystemCreationClassName"] = value;
			}
		}

		///The scoping System's Name property. Uniquely identifies by inheritance, the Name string from CIM_ManagedSystemElement on which the dependent element is scoped.
		public string SystemName
		{
			get
			{
				return ManagementObject["SystemName"] as string;
			}
			set
			{
				ManagementObject["SystemName"] = value;
			}
		}

		public ulong? UnitsBeforeCheckDataInterleave
		{
			get
			{
				return ManagementObject["UnitsBeforeCheckDataInterleave"] as ulong?;
			}
			set
			{
				ManagementObject["UnitsBeforeCheckDataInterleave"] = value;
			}
		}

		public ulong? UnitsOfCheckData
		{
			get
			{
				return ManagementObject["UnitsOfCheckData"] as ulong?;
			}
			set
			{
				ManagementObject["UnitsOfCheckData"] = value;
			}
		}

		public ulong? UnitsOfUserData
		{
			get
			{
				return ManagementObject["UnitsOfUserData"] as ulong?;
			}
			set
			{
				ManagementObject["UnitsOfUserData"] = value;
			}
		}

		public CIM_PhysicalExtent(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Returns a list of CIM_PhysicalExtent instances
		/// </summary>
		/// <returns>List of CIM_PhysicalExtent instances</returns>
		public static IList<CIM_PhysicalExtent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var managementList = new List<CIM_PhysicalExtent>();
			var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			managementScope.Connect();
			
			var queryString = "select * from CIM_PhysicalExtent";

			if(!string.IsNullOrEmpty(filter))
				queryString += " where " + filter;
			
			var objectQuery = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(managementScope, objectQuery);
			searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

			using (var collection = searcher.Get())
			{
				foreach (ManagementObject managementObject in collection)
				{
					managementList.Add(new CIM_PhysicalExtent(managementObject));
				}
			}

			return managementList;
		}

		///<params name="PowerState"/>
		///<params name="Time"/>
		///<returns>uint32</returns>
		public uint? SetPowerState(uint? PowerState, string Time)
		{
			var methodParams = ManagementObject.GetMethodParameters("SetPowerState");
			methodParams["PowerState"] = PowerState;
			methodParams["Time"] = Time;
			
			var result = ManagementObject.InvokeMethod("SetPowerState", methodParams, null);
			return result["ReturnValue"] as uint?;
		}

		///<returns>uint32</returns>
		public uint? Reset()
		{
			//Set up the parameters...
			var methodParams = ManagementObject.GetMethodParameters("Reset");
			
			//Execute our method...
			var result = ManagementObject.InvokeMethod("Reset", methodParams, null);
			
			
			return result["ReturnValue"] as uint?;
		
		}
	}
}
