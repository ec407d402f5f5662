using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
	public class Win32_SMBIOSMemory // Class
	{
		public ManagementObject ManagementObject { get; set;}

		///Indicates whether read, write, or read/write access is provided to the memory device.
		public uint? Access
		{
			get
			{
				return ManagementObject["Access"] as uint?;
			}
			set
			{
				ManagementObject["Access"] = value;
			}
		}

		///Additional data, beyond error codes and timestamps, for the memory device or any vendor-specific format.
		public byte?[] AdditionalErrorData
		{
			get
			{
				return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["AdditionalErrorData"]);
			}
			set
			{
				ManagementObject["AdditionalErrorData"] = value;
			}
		}

		///Availability and Status bit[7..0]
		public uint? Availability
		{
			get
			{
				return ManagementObject["Availability"] as uint?;
			}
			set
			{
				ManagementObject["Availability"] = value;
			}
		}

		///The size of the probe area (in bytes) that the algorithm uses to detect an error.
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

		///Boolean indicating whether the media device provides error correction and can recover predefined number of bits or can set bit to '1'.
		public bool? CorrectableError
		{
			get
			{
				return ManagementObject["CorrectableError"] as bool?;
			}
			set
			{
				ManagementObject["CorrectableError"] = value;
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

		///The highest address on the media device that can accommodate the requested *CheckData*, as a 64-bit unsigned integer.
		public ulong? EndingAddress
		{
			get
			{
				return ManagementObject["EndingAddress"] as ulong?;
			}
			set
			{
				ManagementObject["EndingAddress"] = value;
			}
		}

		///Indicates whether the method detected read or write access error.
		public uint? ErrorAccess
		{
			get
			{
				return ManagementObject["ErrorAccess"] as uint?;
			}
			set
			{
				ManagementObject["ErrorAccess"] = value;
			}
		}

		///Address where the last error occurred. If the error address is not available, this property contains the value zero.
		public ulong? ErrorAddress
		{
			get
			{
				return ManagementObject["ErrorAddress"] as ulong?;
			}
			set
			{
				ManagementObject["ErrorAddress"] = value;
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

		///Detailed information for the last error detected on the media device. This data will be media device specific. For the Error Correcting Memory device, bytes zero through seven contain a 64-bit timestamp and byte eight contains an integer function representing the algorithm.
		public byte?[] ErrorData
		{
			get
			{
				return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["ErrorData"]);
			}
			set
			{
				ManagementObject["ErrorData"] = value;
			}
		}

		///Flag indicating the *ErrorData* order. If this is set to TRUE, the *ErrorData* byte ordering is specific to the memory device.
		public uint? ErrorDataOrder
		{
			get
			{
				return ManagementObject["ErrorDataOrder"] as uint?;
			}
			set
			{
				ManagementObject["ErrorDataOrder"] = value;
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

		///Type of error detected on the media device.
		public uint? ErrorInfo
		{
			get
			{
				return ManagementObject["ErrorInfo"] as uint?;
			}
			set
			{
				ManagementObject["ErrorInfo"] = value;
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

		///Number of locations for which errors were detected by the device. If no errors were detected, this value is set to zero.
		public ulong? ErrorResolution
		{
			get
			{
				return ManagementObject["ErrorResolution"] as ulong?;
			}
			set
			{
				ManagementObject["ErrorResolution"] = value;
			}
		}

		///DateTime that the last read or write error occurred. If this value is not a number, the value is zero.
		public DateTime? ErrorTime
		{
			get
			{
				if(ManagementObject["ErrorTime"] != null)
					return ManagementDateTimeConverter.ToDateTime(ManagementObject["ErrorTime"] as string);
				else
					return null;
			}
			set
			{
				ManagementObject["ErrorTime"] = value;
			}
		}

		///The size, in bytes, read or write operation that encountered the error. If this value is not a number, the value is zero.
		public uint? ErrorTransferSize
		{
			get
			{
				return ManagementObject["ErrorTransferSize"] as uint?;
			}
			set
			{
				ManagementObject["ErrorTransferSize"] = value;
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
				ManagementObject["InstallDate"] = value;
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

		///The Number of Blocks for the media device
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

		///String describing the error type when the **ErrorInfo** property is set to 1 (Other).
		public string OtherErrorDescription
		{
			get
			{
				return ManagementObject["OtherErrorDescription"] as string;
			}
			set
			{
				ManagementObject["OtherErrorDescription"] = value;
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

		///String describing the purpose of the array.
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

		///Lowest address on the media device that can be allocated, as a 64-bit unsigned integer.
		public ulong? StartingAddress
		{
			get
			{
				return ManagementObject["StartingAddress"] as ulong?;
			}
			set
			{
				ManagementObject["StartingAddress"] = value;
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
				return ManagementObject["StatusInfo"] as uint?;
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

		///Boolean set to TRUE if the range of addresses specified for the device is accessible through the address of volatile memory.
		public bool? SystemLevelAddress
		{
			get
			{
				return ManagementObject["SystemLevelAddress"] as bool?;
			}
			set
			{
				ManagementObject["SystemLevelAddress"] = value;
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

		public Win32_SMBIOSMemory(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Returns a list of Win32_SMBIOSMemory instances
		/// </summary>
		/// <returns>List of Win32_SMBIOSMemory instances</returns>
		public static IList<Win32_SMBIOSMemory> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var managementList = new List<Win32_SMBIOSMemory>();
			var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			managementScope.Connect();
			
			var queryString = "select * from Win32_SMBIOSMemory";

			if(!string.IsNullOrEmpty(filter))
				queryString += " where " + filter;
			
			var objectQuery = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(managementScope, objectQuery);
			searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

			using (var collection = searcher.Get())
			{
				foreach (ManagementObject managementObject in collection)
				{
					managementList.Add(new Win32_SMBIOSMemory(managementObject));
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
