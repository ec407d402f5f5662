namespace MelvoTro.root.cimv2 {
	using System;
	using System.ComponentModel;
	using System.Management;
	using System.Collections;
	using System.Collections.Generic;


	/// <summary>
	/// 
	/// Universal Serial Bus (USB) hub.If you have fields in your query that contain extended characters (unicode) and are using Visual Basic Script you must use the cstr() function to convert, display, or manipulate the result of the query. Visual Basic has MBCS as the internal representation. If you are using C# or C++ this is not true. 
	///  
	/// The <b>Win32_USBHub</b> WMI class inherits from the <b>CIM_USBHub</b> WMI class.
	/// 
	/// <para>For more information, see:</para>
	/// http://msdn.microsoft.com/en-us/library/Aa394590.aspx
	/// 
	/// </summary>
	public class Win32_USBHub 
	{

		/// <summary>
	    /// <para>Power-related capabilities of the device.</para>
		/// </summary>
		public System.Nullable<UInt32>[] PowerManagementCapabilities
		{
			get => CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]);
			set => ManagementObject["PowerManagementCapabilities"] = value;
		}

	    /// <summary>
	    /// <para>USB device Class code. The USB Committee assigns USB class codes.</para>
		/// </summary>
		public System.Nullable<Byte> ClassCode
		{
			get => ManagementObject["ClassCode"] as System.Nullable<Byte>;
			set => ManagementObject["ClassCode"] = value;
		}

	    /// <summary>
	    /// <para>USB SubClass device code as assigned by the USB Committee. The Committee assigns USB class codes.</para>
		/// </summary>
		public System.Nullable<Byte> SubclassCode
		{
			get => ManagementObject["SubclassCode"] as System.Nullable<Byte>;
			set => ManagementObject["SubclassCode"] = value;
		}

	    /// <summary>
	    /// <para>USB device Protocol code. The USB Committee assigns USB class codes. The specification of a class will provide assistance in assigning a protocol type, as necessary, for work within the context of a class. This field can be used to identify vendor protocols.</para>
		/// </summary>
		public System.Nullable<Byte> ProtocolCode
		{
			get => ManagementObject["ProtocolCode"] as System.Nullable<Byte>;
			set => ManagementObject["ProtocolCode"] = value;
		}

	    /// <summary>
	    /// <para>Currently selected altsettings for each USB interface represented by this device</para>
		/// </summary>
		public System.Nullable<Byte>[] CurrentAlternateSettings
		{
			get => CIM_VolatileStorage.ToNullableByteArray(ManagementObject["CurrentAlternateSettings"]);
			set => ManagementObject["CurrentAlternateSettings"] = value;
		}

	    /// <summary>
	    /// <para>Current configuration value for this device. Setting the value to 0 will deconfigure the device, returning it to the addressed but not configured state. Any other value will cause that configuration to be made active. Any non-zero value will be returned by GET_CONFIG. The configuration value sent must exist in the DescriptorBag. NOTE: This property does not work for composite devices.</para>
		/// </summary>
		public System.Nullable<Byte> CurrentConfigValue
		{
			get => ManagementObject["CurrentConfigValue"] as System.Nullable<Byte>;
			set => ManagementObject["CurrentConfigValue"] = value;
		}

	    /// <summary>
	    /// <para>Version of the USB specification that the device supports. This is a BCD (Binary Coded Decimal) and cannot represent a number above 65.535.</para>
		/// </summary>
		public System.Nullable<UInt32> USBVersion
		{
			get => ManagementObject["USBVersion"] as System.Nullable<UInt16>;
			set => ManagementObject["USBVersion"] = value;
		}

	    /// <summary>
	    /// <para>Number of possible configurations. A return value of 0 is an error condition and a value of 0xFF indicates an unconfigured device.</para>
		/// </summary>
		public System.Nullable<Byte> NumberOfConfigs
		{
			get => ManagementObject["NumberOfConfigs"] as System.Nullable<Byte>;
			set => ManagementObject["NumberOfConfigs"] = value;
		}

	    /// <summary>
	    /// <para>Flag indicating whether all ports are power-switched. A value of TRUE indicates that all ports are power switched at one time.</para>
		/// </summary>
		public System.Nullable<Boolean> GangSwitched
		{
			get => ManagementObject["GangSwitched"] as System.Nullable<Boolean>;
			set => ManagementObject["GangSwitched"] = value;
		}

	    /// <summary>
	    /// <para>Number of downstream USB physical ports that this hub device contains.</para>
		/// </summary>
		public System.Nullable<Byte> NumberOfPorts
		{
			get => ManagementObject["NumberOfPorts"] as System.Nullable<Byte>;
			set => ManagementObject["NumberOfPorts"] = value;
		}


		public Win32_USBHub(ManagementObject obj) {
	        ManagementObject = obj;
	    }

		public ManagementObject ManagementObject {get; set;}

	    /// <summary>
		/// <para>Whether the device is using a user-defined configuration.</para>
		/// </summary>
		public System.Nullable<Boolean> ConfigManagerUserConfig
		{
			get => ManagementObject["ConfigManagerUserConfig"] as System.Nullable<Boolean>;
			set => ManagementObject["ConfigManagerUserConfig"] = value;
		}

	    /// <summary>
		/// <para>Whether the error reported in LastErrorCode is now cleared.</para>
		/// </summary>
		public System.Nullable<Boolean> ErrorCleared
		{
			get => ManagementObject["ErrorCleared"] as System.Nullable<Boolean>;
			set => ManagementObject["ErrorCleared"] = value;
		}

	    /// <summary>
		/// <para>Free-form string supplying more information about the error recorded in Win32_LogicalDevice::LastErrorCode  , and information about any corrective actions that might be taken.</para>
		/// 
		/// <para>Example: "Possibly corrupted hardware registry entry, reboot for corrective action"</para>
		/// </summary>
		public string ErrorDescription
		{
			get => ManagementObject["ErrorDescription"] as string;
			set => ManagementObject["ErrorDescription"] = value;
		}

	    /// <summary>
		/// <para>Whether the device can be power-managed.</para>
		/// </summary>
		public System.Nullable<Boolean> PowerManagementSupported
		{
			get => ManagementObject["PowerManagementSupported"] as System.Nullable<Boolean>;
			set => ManagementObject["PowerManagementSupported"] = value;
		}

	    /// <summary>
		/// <para>State of the logical device.</para>
		/// </summary>
		public System.Nullable<UInt32> StatusInfo
		{
			get => ManagementObject["StatusInfo"] as System.Nullable<UInt32>;
			set => ManagementObject["StatusInfo"] = value;
		}

	    /// <summary>
		/// <para>Creation class name of the scoping system.</para>
		/// </summary>
		public string SystemCreationClassName
		{
			get => ManagementObject["SystemCreationClassName"] as string;
			set => ManagementObject["SystemCreationClassName"] = value;
		}

	    /// <summary>
		/// <para>Plug and Play device identifier of the device.</para>
		/// </summary>
		public string PNPDeviceID
		{
			get => ManagementObject["PNPDeviceID"] as string;
			set => ManagementObject["PNPDeviceID"] = value;
		}

	    /// <summary>
		/// <para>Date and time the object was installed.</para>
		/// </summary>
		public System.Nullable<DateTime> InstallDate
		{
			get
			{
	            if((ManagementObject["InstallDate"] != null)) {
	                return ManagementDateTimeConverter.ToDateTime((string)ManagementObject["InstallDate"]);
	            }
				else {
	                return null;
	            }
			}
			set
			{
	            if((value != null)) {
	                ManagementObject["InstallDate"] = ManagementDateTimeConverter.ToDmtfDateTime((DateTime)value);
	            }
				else { ManagementObject["InstallDate"] = null; }
			}
		}

	    /// <summary>
		/// <para>Last error code reported on the logical device.</para>
		/// </summary>
		public System.Nullable<UInt32> LastErrorCode
		{
			get => ManagementObject["LastErrorCode"] as System.Nullable<UInt32>;
			set => ManagementObject["LastErrorCode"] = value;
		}

	    /// <summary>
		/// <para>Configuration Manager error code of the device.</para>
		/// </summary>
		public System.Nullable<UInt32> ConfigManagerErrorCode
		{
			get => ManagementObject["ConfigManagerErrorCode"] as System.Nullable<UInt32>;
			set => ManagementObject["ConfigManagerErrorCode"] = value;
		}

	    /// <summary>
		/// <para>Availability and status of the device.</para>
		/// </summary>
		public System.Nullable<UInt32> Availability
		{
			get => ManagementObject["Availability"] as System.Nullable<UInt32>;
			set => ManagementObject["Availability"] = value;
		}

	    /// <summary>
		/// <para>Short description of the object.</para>
		/// </summary>
		public string Caption
		{
			get => ManagementObject["Caption"] as string;
			set => ManagementObject["Caption"] = value;
		}

	    /// <summary>
		/// <para>Name of the class used to create the instance.</para>
		/// </summary>
		public string CreationClassName
		{
			get => ManagementObject["CreationClassName"] as string;
			set => ManagementObject["CreationClassName"] = value;
		}

	    /// <summary>
		/// <para>Description of the object.</para>
		/// </summary>
		public string Description
		{
			get => ManagementObject["Description"] as string;
			set => ManagementObject["Description"] = value;
		}

	    /// <summary>
		/// <para>Unique identifier of the device.</para>
		/// </summary>
		public string DeviceID
		{
			get => ManagementObject["DeviceID"] as string;
			set => ManagementObject["DeviceID"] = value;
		}

	    /// <summary>
		/// <para>Label by which the object is known.</para>
		/// </summary>
		public string Name
		{
			get => ManagementObject["Name"] as string;
			set => ManagementObject["Name"] = value;
		}

	    /// <summary>
		/// <para>Current status of the object.</para>
		/// </summary>
		public string Status
		{
			get => ManagementObject["Status"] as string;
			set => ManagementObject["Status"] = value;
		}

	    /// <summary>
		/// <para>Name of the scoping system.</para>
		/// </summary>
		public string SystemName
		{
			get => ManagementObject["SystemName"] as string;
			set => ManagementObject["SystemName"] = value;
		}

	    /// <summary>
	    /// <para>Gets the instances of this class on a computer, optionally restricted by a WQL where clause.</para>
	    /// </summary>
		public static IList<Win32_USBHub> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<Win32_USBHub> instances = new List<Win32_USBHub>();

			ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
			scope.Connect();

			string query = "select * from Win32_USBHub";
			if (!string.IsNullOrEmpty(filter)) {
				query = query + " where " + filter;
			}

			ObjectQuery objectQuery = new ObjectQuery(query);
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject obj in searcher.Get()) {
				instances.Add(new Win32_USBHub(obj));
			}

			return instances;
		}

	    /// <summary>
	    /// <para>Sets the power state of the hub.</para>
	    /// </summary>
		/// <returns>The return code of the method.</returns>
		public System.Nullable<UInt32> SetPowerState(System.Nullable<UInt32> PowerState, string Time)
		{
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetPowerState");

			// Add the input parameters.
			inParams["PowerState"] = PowerState;
			inParams["Time"] = Time;

		    // Execute the method and obtain the return values.
		    ManagementBaseObject OutParams = ManagementObject.InvokeMethod("SetPowerState",
		      inParams, null);

		    return OutParams["ReturnValue"] as System.Nullable<UInt32>;
		}

	    /// <summary>
	    /// <para>Method to reset a USB hub</para>
	    /// 
	    /// </summary>
		/// <returns>The return code of the method.</returns>
		public System.Nullable<UInt32> Reset()
		{
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Reset");

		    // Execute the method and obtain the return values.
		    ManagementBaseObject OutParams = ManagementObject.InvokeMethod("Reset",
		      inParams, null);

		    return (System.Nullable<UInt32>)OutParams["returnValue"];
		}

	    /// <summary>
	    /// <para>Method to return a USB device's descriptors. A descriptor is a series of bytes formatted in a defined way. When USB devices are plugged in a USB bus, available USB hubs read a variety of descriptors from the device in order to report the type and identity of the device, its power, and its configuration. This method enables applications to get the descriptors for any device on the USB bus.</para>
	    /// 
	    /// </summary>
		/// <param name="RequestIndex">Index of the USB device that is sending this USB Request Block.</param>
		/// <param name="RequestLength">Descriptor buffer length</param>
		/// <param name="RequestType">Descriptor type.</param>
		/// <param name="RequestValue">Contains the value of the RequestIndex.</param>
		/// <returns>Returns a byte array of descriptor data. The number of elements in the array may be less than the number the driver requested.  The descriptors are returned in an array and their size is returned in RequestLength.</returns>
		public Win32_USBHub_GetDescriptorReturnValue GetDescriptor(System.Nullable<UInt32> RequestIndex, System.Nullable<UInt32> RequestLength,  Byte RequestType, System.Nullable<UInt32> RequestValue) 
		{
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("GetDescriptor");

			// Add the input parameters.
			inParams["RequestIndex"] = RequestIndex;
			inParams["RequestLength"] = RequestLength;
			inParams["RequestType"] = RequestType;
			inParams["RequestValue"] = RequestValue;

		    // Execute the method and obtain the return values.
			return new Win32_USBHub_GetDescriptorReturnValue(ManagementObject.InvokeMethod("GetDescriptor",
		      inParams, null));
		}
	    public class Win32_USBHub_GetDescriptorReturnValue {
	        public ManagementBaseObject ManagementBaseObject {get; set;}
	        public Byte[] Buffer
	        {
				get => ManagementBaseObject["Buffer"] as Byte[];
				set => ManagementBaseObject["Buffer"] = value;
	        }
	        public System.Nullable<UInt32> RequestLength
	        {
				get => ManagementBaseObject["RequestLength"] as System.Nullable<UInt32>;
				set => ManagementBaseObject["RequestLength"] = value;
	        }
	        public System.Nullable<UInt32> ReturnValue
	        {
				get => ManagementBaseObject["ReturnValue"] as System.Nullable<UInt32>;
				set => ManagementBaseObject["ReturnValue"] = value;
	        }
			public Win32_USBHub_GetDescriptorReturnValue(ManagementBaseObject obj) {
				ManagementBaseObject = obj;
			}
		}
	}
}
