/*
 * Wraps three WMI classes from the root\cimv2 namespace as typed C# objects:
 * Win32_VideoController, CIM_USBController and Win32_USBController. Each wrapper holds one
 * ManagementObject. Every other property reads or writes a named WMI property through that
 * object's indexer and converts the boxed value with an as-cast, with the array helper
 * CIM_VolatileStorage.ToNullableUIntArray, or with ManagementDateTimeConverter for DMTF date
 * strings. The static GetInstances on each class connects to a machine, runs a WQL select with an
 * optional where clause, and wraps each returned object. SetPowerState and Reset call the WMI
 * method of the same name on the wrapped instance and return its ReturnValue.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
	//  WMI Class "Win32_VideoController"
	// ----------------------------------------------------------------------------------------------
	public class Win32_VideoController
	{
		/// <summary>
		/// The single WMI instance behind every accessor and method of this wrapper. It is public
		/// and settable, so replacing it sends all later reads, writes and method calls to another
		/// instance. A null value makes any property access or method call throw
		/// NullReferenceException. Setters only change this in-memory object. None of the accessors
		/// here call Put, so writes reach WMI only if the caller saves the object.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }

		#region Properties
		// ----------------------------------------------------------------------------------------------
		// AcceleratorCapabilities (Array, Data Type: uint32, CIM Type: UInt16)                           
		public uint?[] AcceleratorCapabilities
		{
			// The CIM type is UInt16, so the raw value comes back as an array of that element
			// type. An as-cast to uint?[] would yield null for any array not already of exactly
			// that type, because array covariance does not cover value types. Conversion is
			// therefore handed to CIM_VolatileStorage.ToNullableUIntArray. The setter stores the
			// uint?[] as given, with no conversion back.
			get => CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["AcceleratorCapabilities"]);
			set => ManagementObject["AcceleratorCapabilities"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// AdapterCompatibility (Data Type: string, CIM Type: String)                                     
		public string AdapterCompatibility
		{
			// String properties use an as-cast, so a null WMI value and a value of any other type
			// both read as null instead of throwing.
			get => ManagementObject["AdapterCompatibility"] as string;
			set => ManagementObject["AdapterCompatibility"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// AdapterDACType (Data Type: string, CIM Type: String)                                           
		public string AdapterDACType
		{
			get => ManagementObject["AdapterDACType"] as string;
			set => ManagementObject["AdapterDACType"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// AdapterRAM (Data Type: uint32, CIM Type: UInt32)                                               
		public uint? AdapterRAM
		{
			// WMI boxes UInt32 properties as uint, and unboxing through as uint? succeeds only for
			// that exact boxed type. A null property, or a value boxed as any other integer type,
			// reads as null. The result is limited to uint's range, at most 4294967295.
			get => ManagementObject["AdapterRAM"] as uint?;
			set => ManagementObject["AdapterRAM"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// Availability (Data Type: uint32, CIM Type: UInt16)                                             
		public uint? Availability
		{
			// The CIM type is UInt16, so the boxed value is a ushort and must be unboxed as
			// ushort?. Casting a boxed ushort to uint? would give null. The ushort? result then
			// widens implicitly to the uint? return type, so a stored 3 reads as 3u.
			get => ManagementObject["Availability"] as ushort?;
			set => ManagementObject["Availability"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// CapabilityDescriptions (Array, Data Type: string, CIM Type: String)                            
		public string[] CapabilityDescriptions
		{
			// Array properties are cast straight to string[]. A null property, or an array with
			// another element type, reads as null.
			get => ManagementObject["CapabilityDescriptions"] as string[];
			set => ManagementObject["CapabilityDescriptions"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// Caption (Data Type: string, CIM Type: String)                                                 
		public string Caption
		{
			get => ManagementObject["Caption"] as string;
			set => ManagementObject["Caption"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// ColorTableEntries (Data Type: uint32, CIM Type: UInt32)                                        
		public uint? ColorTableEntries
		{
			// Like the other UInt32 scalars here, this unboxes through uint?, and a value that is
			// not set reads as null rather than 0.
			get => ManagementObject["ColorTableEntries"] as uint?;
			set => ManagementObject["ColorTableEntries"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// ConfigManagerErrorCode (Data Type: uint32, CIM Type: UInt32)                                   
		public uint? ConfigManagerErrorCode
		{
			get => ManagementObject["ConfigManagerErrorCode"] as uint?;
			set => ManagementObject["ConfigManagerErrorCode"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// ConfigManagerUserConfig (Data Type: bool, CIM Type: Boolean)                                   
		public bool? ConfigManagerUserConfig
		{
			// Boolean properties unbox through bool?, so an unset value (null) stays distinct from
			// false.
			get => ManagementObject["ConfigManagerUserConfig"] as bool?;
			set => ManagementObject["ConfigManagerUserConfig"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// CreationClassName (Data Type: string, CIM Type: String)                                        
		public string CreationClassName
		{
			get => ManagementObject["CreationClassName"] as string;
			set => ManagementObject["CreationClassName"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// CurrentBitsPerPixel (Data Type: uint32, CIM Type: UInt32)                                      
		public uint? CurrentBitsPerPixel
		{
			// CurrentBitsPerPixel, the resolution and the refresh-rate properties below all share
			// the uint? unboxing rule. A null means WMI gave no value, not zero.
			get => ManagementObject["CurrentBitsPerPixel"] as uint?;
			set => ManagementObject["CurrentBitsPerPixel"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// CurrentHorizontalResolution (Data Type: uint32, CIM Type: UInt32)                              
		public uint? CurrentHorizontalResolution
		{
			get => ManagementObject["CurrentHorizontalResolution"] as uint?;
			set => ManagementObject["CurrentHorizontalResolution"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// CurrentNumberOfColors (Data Type: uint64, CIM Type: UInt64)                                    
		public ulong? CurrentNumberOfColors
		{
			// The only UInt64 property in this class. It unboxes through ulong?, because a boxed
			// ulong cannot be read as uint?.
			get => ManagementObject["CurrentNumberOfColors"] as ulong?;
			set => ManagementObject["CurrentNumberOfColors"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// CurrentNumberOfColumns (Data Type: uint32, CIM Type: UInt32)                                   
		public uint? CurrentNumberOfColumns
		{
			get => ManagementObject["CurrentNumberOfColumns"] as uint?;
			set => ManagementObject["CurrentNumberOfColumns"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// CurrentNumberOfRows (Data Type: uint32, CIM Type: UInt32)                                      
		public uint? CurrentNumberOfRows
		{
			get => ManagementObject["CurrentNumberOfRows"] as uint?;
			set => ManagementObject["CurrentNumberOfRows"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// CurrentRefreshRate (Data Type: uint32, CIM Type: UInt32)                                       
		public uint? CurrentRefreshRate
		{
			get => ManagementObject["CurrentRefreshRate"] as uint?;
			set => ManagementObject["CurrentRefreshRate"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// CurrentScanMode (Data Type: uint32, CIM Type: UInt32)                                          
		public uint? CurrentScanMode
		{
			get => ManagementObject["CurrentScanMode"] as uint?;
			set => ManagementObject["CurrentScanMode"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// CurrentVerticalResolution (Data Type: uint32, CIM Type: UInt32)                                
		public uint? CurrentVerticalResolution
		{
			get => ManagementObject["CurrentVerticalResolution"] as uint?;
			set => ManagementObject["CurrentVerticalResolution"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// Description (Data Type: string, CIM Type: String)                                              
		public string Description
		{
			get => ManagementObject["Description"] as string;
			set => ManagementObject["Description"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// DeviceID (Data Type: string, CIM Type: String)                                                 
		public string DeviceID
		{
			get => ManagementObject["DeviceID"] as string;
			set => ManagementObject["DeviceID"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// DeviceSpecificPens (Data Type: uint32, CIM Type: UInt32)                                       
		public uint? DeviceSpecificPens
		{
			get => ManagementObject["DeviceSpecificPens"] as uint?;
			set => ManagementObject["DeviceSpecificPens"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// DitherType (Data Type: uint32, CIM Type: UInt32)                                               
		public uint? DitherType
		{
			get => ManagementObject["DitherType"] as uint?;
			set => ManagementObject["DitherType"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// DriverDate (Data Type: DateTime, CIM Type: DateTime)                                           
		public DateTime? DriverDate
        {
			// Date getters follow one pattern: test the raw value for null, convert the string
			// with ManagementDateTimeConverter.ToDateTime, and otherwise return null. The null
			// test lets an unset date map to a null DateTime? instead of reaching the converter.
			get
            {
				if (ManagementObject["DriverDate"] != null)
                {
					// WMI keeps dates as DMTF strings of the form yyyymmddHHMMSS.mmmmmmsUUU: date,
					// time, microseconds, then a sign and the UTC offset in minutes. ToDateTime
					// parses that into a DateTime and can throw if the string is not in that form.
					// The indexer is read a second time here rather than reusing the value tested
					// above.
					return ManagementDateTimeConverter.ToDateTime(ManagementObject["DriverDate"] as string);
                }

				// An unset date gives null, never a default DateTime.
				return null;
            }
			// Writing converts the other way: ToDmtfDateTime formats a value into the DMTF string
			// form the getter parses, and null clears the property.
			set => ManagementObject["DriverDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
		}

		// ----------------------------------------------------------------------------------------------
		// DriverVersion (Data Type: string, CIM Type: String)                                            
		public string DriverVersion
		{
			// DriverVersion is plain text and is not parsed into a version type, so comparisons on
			// it are string comparisons.
			get => ManagementObject["DriverVersion"] as string;
			set => ManagementObject["DriverVersion"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// ErrorCleared (Data Type: bool, CIM Type: Boolean)                                              
		public bool? ErrorCleared
		{
			get => ManagementObject["ErrorCleared"] as bool?;
			set => ManagementObject["ErrorCleared"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// ErrorDescription (Data Type: string, CIM Type: String)                                         
		public string ErrorDescription
		{
			get => ManagementObject["ErrorDescription"] as string;
			set => ManagementObject["ErrorDescription"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// ICMIntent (Data Type: uint32, CIM Type: UInt32)                                                
		public uint? ICMIntent
		{
			get => ManagementObject["ICMIntent"] as uint?;
			set => ManagementObject["ICMIntent"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// ICMMethod (Data Type: uint32, CIM Type: UInt32)                                                
		public uint? ICMMethod
		{
			get => ManagementObject["ICMMethod"] as uint?;
			set => ManagementObject["ICMMethod"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// InfFilename (Data Type: string, CIM Type: String)                                              
		public string InfFilename
		{
			get => ManagementObject["InfFilename"] as string;
			set => ManagementObject["InfFilename"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// InfSection (Data Type: string, CIM Type: String)                                               
		public string InfSection
		{
			get => ManagementObject["InfSection"] as string;
			set => ManagementObject["InfSection"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// InstallDate (Data Type: DateTime, CIM Type: DateTime)                                          
		public DateTime? InstallDate
        {
			get
            {
				// InstallDate reads through the same null guard and DMTF parse as DriverDate, so
				// an unset value reads as null.
				if (ManagementObject["InstallDate"] != null)
                {
					return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
                }

				return null;
            }
			set => ManagementObject["InstallDate"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// InstalledDisplayDrivers (Data Type: string, CIM Type: String)                                  
		public string InstalledDisplayDrivers
		{
			get => ManagementObject["InstalledDisplayDrivers"] as string;
			set => ManagementObject["InstalledDisplayDrivers"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// LastErrorCode (Data Type: uint32, CIM Type: UInt32)                                            
		public uint? LastErrorCode
		{
			// Error-related numbers such as LastErrorCode and ConfigManagerErrorCode are returned
			// as the raw uint codes, with no mapping to text.
			get => ManagementObject["LastErrorCode"] as uint?;
			set => ManagementObject["LastErrorCode"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// MaxMemorySupported (Data Type: uint32, CIM Type: UInt32)                                       
		public uint? MaxMemorySupported
		{
			get => ManagementObject["MaxMemorySupported"] as uint?;
			set => ManagementObject["MaxMemorySupported"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// MaxNumberControlled (Data Type: uint32, CIM Type: UInt32)                                      
		public uint? MaxNumberControlled
		{
			get => ManagementObject["MaxNumberControlled"] as uint?;
			set => ManagementObject["MaxNumberControlled"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// MaxRefreshRate (Data Type: uint32, CIM Type: UInt32)                                           
		public uint? MaxRefreshRate
		{
			get => ManagementObject["MaxRefreshRate"] as uint?;
			set => ManagementObject["MaxRefreshRate"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// MinRefreshRate (Data Type: uint32, CIM Type: UInt32)                                           
		public uint? MinRefreshRate
		{
			get => ManagementObject["MinRefreshRate"] as uint?;
			set => ManagementObject["MinRefreshRate"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// Monochrome (Data Type: bool, CIM Type: Boolean)                                                
		public bool? Monochrome
		{
			// Monochrome follows the bool? rule, so null here means the flag is not reported, not
			// that the adapter is colour.
			get => ManagementObject["Monochrome"] as bool?;
			set => ManagementObject["Monochrome"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// Name (Data Type: string, CIM Type: String)                                                     
		public string Name
		{
			get => ManagementObject["Name"] as string;
			set => ManagementObject["Name"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// NumberOfColorPlanes (Data Type: uint32, CIM Type: UInt32)                                      
		public uint? NumberOfColorPlanes
		{
			get => ManagementObject["NumberOfColorPlanes"] as uint?;
			set => ManagementObject["NumberOfColorPlanes"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// NumberOfVideoPages (Data Type: uint32, CIM Type: UInt32)                                       
		public uint? NumberOfVideoPages
		{
			get => ManagementObject["NumberOfVideoPages"] as uint?;
			set => ManagementObject["NumberOfVideoPages"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// PNPDeviceID (Data Type: string, CIM Type: String)                                              
		public string PNPDeviceID
		{
			get => ManagementObject["PNPDeviceID"] as string;
			set => ManagementObject["PNPDeviceID"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// PowerManagementCapabilities (Array, Data Type: uint32, CIM Type: UInt16)                       
		public uint?[] PowerManagementCapabilities
		{
			// Like AcceleratorCapabilities, this UInt16 array is converted by
			// CIM_VolatileStorage.ToNullableUIntArray, so both array properties depend on that
			// helper for element conversion.
			get => CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]);
			set => ManagementObject["PowerManagementCapabilities"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// PowerManagementSupported (Data Type: bool, CIM Type: Boolean)                                  
		public bool? PowerManagementSupported
		{
			// Same bool? unboxing as the other flags. It is read independently of
			// PowerManagementCapabilities, and nothing here keeps the two consistent.
			get => ManagementObject["PowerManagementSupported"] as bool?;
			set => ManagementObject["PowerManagementSupported"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// ProtocolSupported (Data Type: uint32, CIM Type: UInt32)                                        
		public uint? ProtocolSupported
		{
			get => ManagementObject["ProtocolSupported"] as uint?;
			set => ManagementObject["ProtocolSupported"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// ReservedSystemPaletteEntries (Data Type: uint32, CIM Type: UInt32)                             
		public uint? ReservedSystemPaletteEntries
		{
			get => ManagementObject["ReservedSystemPaletteEntries"] as uint?;
			set => ManagementObject["ReservedSystemPaletteEntries"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// SpecificationVersion (Data Type: uint32, CIM Type: UInt32)                                     
		public uint? SpecificationVersion
		{
			get => ManagementObject["SpecificationVersion"] as uint?;
			set => ManagementObject["SpecificationVersion"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// Status (Data Type: string, CIM Type: String)                                                   
		public string Status
		{
			get => ManagementObject["Status"] as string;
			set => ManagementObject["Status"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// StatusInfo (Data Type: uint32, CIM Type: UInt32)                                               
		public uint? StatusInfo
		{
			get => ManagementObject["StatusInfo"] as uint?;
			set => ManagementObject["StatusInfo"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// SystemCreationClassName (Data Type: string, CIM Type: String)                                  
		public string SystemCreationClassName
		{
			get => ManagementObject["SystemCreationClassName"] as string;
			set => ManagementObject["SystemCreationClassName"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// SystemName (Data Type: string, CIM Type: String)                                               
		public string SystemName
		{
			get => ManagementObject["SystemName"] as string;
			set => ManagementObject["SystemName"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// SystemPaletteEntries (Data Type: uint32, CIM Type: UInt32)                                      
		public uint? SystemPaletteEntries
		{
			get => ManagementObject["SystemPaletteEntries"] as uint?;
			set => ManagementObject["SystemPaletteEntries"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// TimeOfLastReset (Data Type: DateTime, CIM Type: DateTime)                                      
		public DateTime? TimeOfLastReset
        {
			get
            {
				// TimeOfLastReset uses the same guard-then-parse steps as the other date
				// properties, reading the indexer twice.
				if (ManagementObject["TimeOfLastReset"] != null)
                {
					return ManagementDateTimeConverter.ToDateTime(ManagementObject["TimeOfLastReset"] as string);
                }

				return null;
            }
			set => ManagementObject["TimeOfLastReset"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// VideoArchitecture (Data Type: uint32, CIM Type: UInt16)                                        
		public uint? VideoArchitecture
		{
			// Along with Availability, this is the only UInt16 scalar in this class. It also
			// unboxes as ushort? and widens to uint?, so a stored value of 5 reads as 5u.
			get => ManagementObject["VideoArchitecture"] as ushort?;
			set => ManagementObject["VideoArchitecture"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// VideoMemoryType (Data Type: uint32, CIM Type: UInt32)                                          
		public uint? VideoMemoryType
		{
			// Back to a UInt32 property, so the cast returns to uint?.
			get => ManagementObject["VideoMemoryType"] as uint?;
			set => ManagementObject["VideoMemoryType"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// VideoMode (Data Type: uint32, CIM Type: UInt32)                                                
		public uint? VideoMode
		{
			get => ManagementObject["VideoMode"] as uint?;
			set => ManagementObject["VideoMode"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// VideoModeDescription (Data Type: string, CIM Type: String)                                     
		public string VideoModeDescription
		{
			get => ManagementObject["VideoModeDescription"] as string;
			set => ManagementObject["VideoModeDescription"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// VideoProcessor (Data Type: string, CIM Type: String)                                           
		public string VideoProcessor
		{
			// Last property of this class. Like every string property, it reads as null when WMI
			// holds no value.
			get => ManagementObject["VideoProcessor"] as string;
			set => ManagementObject["VideoProcessor"] = value;
		}
		#endregion

		#region constructor
		//--------------------------------------------------------------
		/// <summary> Constructor. </summary>
		/// <param name="obj"> The object. </param>
		//--------------------------------------------------------------
		public Win32_VideoController(ManagementObject obj)
		{
			// Wraps the given instance as is, with no null check, so a null argument only fails on
			// the first property or method access.
			ManagementObject = obj;
		}
		#endregion

		#region methods
		//--------------------------------------------------------------
		/// <summary>
		/// Retrieves a collection of Win32_VideoController objects.
		/// </summary>
		/// <param name="computerName">The computer name.</param>
		/// <param name="filter">A filter to apply to the query.</param>
		/// <param name="connectTimeout">Optional query timeout in minutes.</param>
		public static IList<Win32_VideoController> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			// Wrappers are collected in the order the searcher yields them. When nothing matches,
			// an empty list is returned, not null.
			List<Win32_VideoController> coll = new List<Win32_VideoController>();

			// The scope path is built from the machine name. The default "." gives \\.\root\cimv2,
			// the local machine, and "SRV01" gives \\SRV01\root\cimv2.
			ManagementScope scope =
				new ManagementScope("\\\\" + computerName + "\\root\\cimv2");

			// Connecting first means an unreachable machine or a refused namespace throws from
			// this call, before any query runs. Nothing here catches it, so the exception reaches
			// the caller.
			scope.Connect();

			string queryString = "select * from Win32_VideoController";

			// The filter is added as-is as a WQL where clause, so it must be valid WQL on its own.
			// For example, "Name = 'X'" gives select * from Win32_VideoController where Name =
			// 'X'. A null or empty filter leaves the select returning every instance.
			if(!string.IsNullOrEmpty(filter))
			{
				queryString += " where " + filter;
			}

			ObjectQuery query = new ObjectQuery(queryString);

			using (ManagementObjectSearcher objectSearcher =
				new ManagementObjectSearcher(scope, query))
			{
				// TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot, so
				// the default 20 means a 20-minute search timeout. It is set on the searcher's
				// options and does not govern the Connect call above.
				objectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

				// Get runs the query. The collection is disposed when the loop leaves this block,
				// and each ManagementObject already wrapped stays referenced from the returned
				// list.
				using (ManagementObjectCollection results = objectSearcher.Get())
				{
					foreach(ManagementObject obj in results)
					{
						// Each result gets its own wrapper; nothing here removes duplicates or
						// sorts.
						coll.Add(new Win32_VideoController(obj));
					}
				}
			}
			return coll;
		}

		// ----------------------------------------------------------------------------------------------
		// SetPowerState                                                                                  
		// ----------------------------------------------------------------------------------------------
		public uint? SetPowerState(uint? PowerState, string Time)
		{
			// GetMethodParameters returns the in-parameter object that the WMI class declares for
			// SetPowerState. Both arguments are then written into it by name, and a null
			// PowerState or Time is written as null.
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetPowerState");
			inParams["PowerState"] = PowerState;
			inParams["Time"] = Time;
			// InvokeMethod runs the method on the wrapped instance and returns its out-parameters.
			// ReturnValue is unboxed as uint?, so a value boxed as another type comes back null. A
			// failing method reports a status code here rather than an exception, so callers must
			// check the result.
			return ManagementObject.InvokeMethod("SetPowerState", inParams, null)["ReturnValue"] as uint?;
		}

		// ----------------------------------------------------------------------------------------------
		// Reset                                                                                          
		// ----------------------------------------------------------------------------------------------
		public uint? Reset()
		{
			// Reset takes no inputs, but the parameter object is still fetched from the class and
			// passed in.
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Reset");
			// As with SetPowerState, the result is the method's uint status code, or null if
			// ReturnValue is not a boxed uint.
			return ManagementObject.InvokeMethod("Reset", inParams, null)["ReturnValue"] as uint?;
		}
		#endregion
	}

	//  WMI Class "CIM_USBController"
	// ----------------------------------------------------------------------------------------------
	public class CIM_USBController
	{
		/// <summary>
		/// As in the video controller wrapper, this is the one instance that every accessor and
		/// method below works on. Assigning null makes all of them throw.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }

		#region Properties
		// ----------------------------------------------------------------------------------------------
		// Availability (Data Type: uint32, CIM Type: UInt16)                                             
		public uint? Availability
		{
			// UInt16 in this class as well, so the value unboxes through ushort? before widening
			// to uint?. A direct uint? cast would miss a boxed ushort.
			get => ManagementObject["Availability"] as ushort?;
			set => ManagementObject["Availability"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// Caption (Data Type: string, CIM Type: String)                                                  
		public string Caption
		{
			get => ManagementObject["Caption"] as string;
			set => ManagementObject["Caption"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// ConfigManagerErrorCode (Data Type: uint32, CIM Type: UInt32)                                   
		public uint? ConfigManagerErrorCode
		{
			// UInt32 codes unbox through uint?. A missing value reads as null rather than 0.
			get => ManagementObject["ConfigManagerErrorCode"] as uint?;
			set => ManagementObject["ConfigManagerErrorCode"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// ConfigManagerUserConfig (Data Type: bool, CIM Type: Boolean)                                   
		public bool? ConfigManagerUserConfig
		{
			// The bool? cast keeps "not reported" (null) apart from false.
			get => ManagementObject["ConfigManagerUserConfig"] as bool?;
			set => ManagementObject["ConfigManagerUserConfig"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// CreationClassName (Data Type: string, CIM Type: String)                                        
		public string CreationClassName
		{
			get => ManagementObject["CreationClassName"] as string;
			set => ManagementObject["CreationClassName"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// Description (Data Type: string, CIM Type: String)                                              
		public string Description
		{
			get => ManagementObject["Description"] as string;
			set => ManagementObject["Description"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// DeviceID (Data Type: string, CIM Type: String)                                                 
		public string DeviceID
		{
			get => ManagementObject["DeviceID"] as string;
			set => ManagementObject["DeviceID"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// ErrorCleared (Data Type: bool, CIM Type: Boolean)                                              
		public bool? ErrorCleared
		{
			get => ManagementObject["ErrorCleared"] as bool?;
			set => ManagementObject["ErrorCleared"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// ErrorDescription (Data Type: string, CIM Type: String)                                         
		public string ErrorDescription
		{
			get => ManagementObject["ErrorDescription"] as string;
			set => ManagementObject["ErrorDescription"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// InstallDate (Data Type: DateTime, CIM Type: DateTime)                                          
		public DateTime? InstallDate
        {
			get
            {
				// InstallDate is checked for null first so that an unset date reads as null. Only
				// a present value goes on to the DMTF parse.
				if (ManagementObject["InstallDate"] != null)
                {
					// ToDateTime parses the DMTF text into a DateTime and can throw on a string
					// not in that form.
					return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
                }

				return null;
            }
			// This setter formats through ToDmtfDateTime, so the property receives a DMTF string,
			// and null clears it.
			set => ManagementObject["InstallDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
		}

		// ----------------------------------------------------------------------------------------------
		// LastErrorCode (Data Type: uint32, CIM Type: UInt32)                                            
		public uint? LastErrorCode
		{
			get => ManagementObject["LastErrorCode"] as uint?;
			set => ManagementObject["LastErrorCode"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// Manufacturer (Data Type: string, CIM Type: String)                                             
		public string Manufacturer
		{
			get => ManagementObject["Manufacturer"] as string;
			set => ManagementObject["Manufacturer"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// MaxNumberControlled (Data Type: uint32, CIM Type: UInt32)                                      
		public uint? MaxNumberControlled
		{
			get => ManagementObject["MaxNumberControlled"] as uint?;
			set => ManagementObject["MaxNumberControlled"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// Name (Data Type: string, CIM Type: String)                                                     
		public string Name
		{
			get => ManagementObject["Name"] as string;
			set => ManagementObject["Name"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// PNPDeviceID (Data Type: string, CIM Type: String)                                              
		public string PNPDeviceID
		{
			get => ManagementObject["PNPDeviceID"] as string;
			set => ManagementObject["PNPDeviceID"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// PowerManagementCapabilities (Array, Data Type: uint32, CIM Type: UInt16)                       
		public uint?[] PowerManagementCapabilities
		{
			// A UInt16 array again, so element conversion is handed to
			// CIM_VolatileStorage.ToNullableUIntArray as in the video controller.
			get => CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]);
			set => ManagementObject["PowerManagementCapabilities"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// PowerManagementSupported (Data Type: bool, CIM Type: Boolean)                                  
		public bool? PowerManagementSupported
		{
			get => ManagementObject["PowerManagementSupported"] as bool?;
			set => ManagementObject["PowerManagementSupported"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// ProtocolSupported (Data Type: uint32, CIM Type: UInt32)                                        
		public uint? ProtocolSupported
		{
			get => ManagementObject["ProtocolSupported"] as uint?;
			set => ManagementObject["ProtocolSupported"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// Status (Data Type: string, CIM Type: String)                                                   
		public string Status
		{
			get => ManagementObject["Status"] as string;
			set => ManagementObject["Status"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// StatusInfo (Data Type: uint32, CIM Type: UInt32)                                               
		public uint? StatusInfo
		{
			get => ManagementObject["StatusInfo"] as uint?;
			set => ManagementObject["StatusInfo"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// SystemCreationClassName (Data Type: string, CIM Type: String)                                  
		public string SystemCreationClassName
		{
			get => ManagementObject["SystemCreationClassName"] as string;
			set => ManagementObject["SystemCreationClassName"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// SystemName (Data Type: string, CIM Type: String)                                               
		public string SystemName
		{
			get => ManagementObject["SystemName"] as string;
			set => ManagementObject["SystemName"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// TimeOfLastReset (Data Type: DateTime, CIM Type: DateTime)                                      
		public DateTime? TimeOfLastReset
        {
			get
            {
				// Same null guard and DMTF parse as InstallDate above.
				if (ManagementObject["TimeOfLastReset"] != null)
                {
					return ManagementDateTimeConverter.ToDateTime(ManagementObject["TimeOfLastReset"] as string);
                }

				return null;
            }
			set => ManagementObject["TimeOfLastReset"] = value;
		}
		#endregion

		#region constructor
		//--------------------------------------------------------------
		/// <summary> Constructor. </summary>
		/// <param name="obj"> The object. </param>
		//--------------------------------------------------------------
		public CIM_USBController(ManagementObject obj)
		{
			// Keeps the reference as given; nothing is read from WMI until a property or method is
			// used.
			ManagementObject = obj;
		}
		#endregion

		#region methods
		//--------------------------------------------------------------
		/// <summary>
		/// Retrieves a collection of CIM_USBController objects.
		/// </summary>
		/// <param name="computerName">The computer name.</param>
		/// <param name="filter">A filter to apply to the query.</param>
		/// <param name="connectTimeout">Optional query timeout in minutes.</param>
		public static IList<CIM_USBController> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			// The result list starts empty and stays empty if the query returns nothing.
			List<CIM_USBController> coll = new List<CIM_USBController>();

			// Same path scheme as the video controller: "." targets \\.\root\cimv2 on the local
			// machine.
			ManagementScope scope =
				new ManagementScope("\\\\" + computerName + "\\root\\cimv2");

			// An exception from Connect stops the method before the query is built or run.
			scope.Connect();

			// In WMI, a select on a class also returns instances of its subclasses. Each row is
			// therefore wrapped as CIM_USBController, whatever its actual class.
			string queryString = "select * from CIM_USBController";

			// The caller's filter becomes the where clause word for word. For example, "Status =
			// 'OK'" appends where Status = 'OK'.
			if(!string.IsNullOrEmpty(filter))
			{
				queryString += " where " + filter;
			}

			ObjectQuery query = new ObjectQuery(queryString);

			using (ManagementObjectSearcher objectSearcher =
				new ManagementObjectSearcher(scope, query))
			{
				// The timeout is connectTimeout minutes, so the default 20 gives a 20-minute
				// TimeSpan.
				objectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

				// The result collection is disposed after the loop, while the wrapped objects
				// remain reachable through the list.
				using (ManagementObjectCollection results = objectSearcher.Get())
				{
					foreach(ManagementObject obj in results)
					{
						coll.Add(new CIM_USBController(obj));
					}
				}
			}
			return coll;
		}

		// ----------------------------------------------------------------------------------------------
		// SetPowerState                                                                                  
		// ----------------------------------------------------------------------------------------------
		public uint? SetPowerState(uint? PowerState, string Time)
		{
			// Fetches the declared input parameters of SetPowerState from this instance's class
			// before filling them.
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetPowerState");
			inParams["PowerState"] = PowerState;
			inParams["Time"] = Time;
			// Returns the method's uint status from ReturnValue. A value boxed as any other type
			// reads as null.
			return ManagementObject.InvokeMethod("SetPowerState", inParams, null)["ReturnValue"] as uint?;
		}

		// ----------------------------------------------------------------------------------------------
		// Reset                                                                                          
		// ----------------------------------------------------------------------------------------------
		public uint? Reset()
		{
			// Reset has no inputs, yet it uses the same fetch-then-invoke sequence as
			// SetPowerState.
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Reset");
			// The caller gets the status code of the Reset call, or null when ReturnValue is not a
			// boxed uint.
			return ManagementObject.InvokeMethod("Reset", inParams, null)["ReturnValue"] as uint?;
		}
		#endregion
	}

	//  WMI Class "Win32_USBController"
	// ----------------------------------------------------------------------------------------------
	public class Win32_USBController
	{
		/// <summary>
		/// The instance behind this third wrapper. The property set and methods mirror
		/// CIM_USBController, but the query targets Win32_USBController.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }

		#region Properties
		// ----------------------------------------------------------------------------------------------
		// Availability (Data Type: uint32, CIM Type: UInt16)                                             
		public uint? Availability
		{
			// The UInt16 rule applies here too: unbox as ushort?, then widen to uint?.
			get => ManagementObject["Availability"] as ushort?;
			set => ManagementObject["Availability"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// Caption (Data Type: string, CIM Type: String)                                                  
		public string Caption
		{
			get => ManagementObject["Caption"] as string;
			set => ManagementObject["Caption"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// ConfigManagerErrorCode (Data Type: uint32, CIM Type: UInt32)                                   
		public uint? ConfigManagerErrorCode
		{
			// A UInt32 scalar read through uint?, giving null when WMI has no value.
			get => ManagementObject["ConfigManagerErrorCode"] as uint?;
			set => ManagementObject["ConfigManagerErrorCode"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// ConfigManagerUserConfig (Data Type: bool, CIM Type: Boolean)                                   
		public bool? ConfigManagerUserConfig
		{
			get => ManagementObject["ConfigManagerUserConfig"] as bool?;
			set => ManagementObject["ConfigManagerUserConfig"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// CreationClassName (Data Type: string, CIM Type: String)                                        
		public string CreationClassName
		{
			get => ManagementObject["CreationClassName"] as string;
			set => ManagementObject["CreationClassName"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// Description (Data Type: string, CIM Type: String)                                              
		public string Description
		{
			get => ManagementObject["Description"] as string;
			set => ManagementObject["Description"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// DeviceID (Data Type: string, CIM Type: String)                                                 
		public string DeviceID
		{
			get => ManagementObject["DeviceID"] as string;
			set => ManagementObject["DeviceID"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// ErrorCleared (Data Type: bool, CIM Type: Boolean)                                              
		public bool? ErrorCleared
		{
			get => ManagementObject["ErrorCleared"] as bool?;
			set => ManagementObject["ErrorCleared"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// ErrorDescription (Data Type: string, CIM Type: String)                                         
		public string ErrorDescription
		{
			get => ManagementObject["ErrorDescription"] as string;
			set => ManagementObject["ErrorDescription"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// InstallDate (Data Type: DateTime, CIM Type: DateTime)                                          
		public DateTime? InstallDate
        {
			get
            {
				// The date getter returns null for an unset InstallDate and otherwise parses the
				// DMTF string.
				if (ManagementObject["InstallDate"] != null)
                {
					// The indexer is read again here, and the DMTF text is parsed, which can throw
					// if the format is wrong.
					return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
                }

				return null;
            }
			set => ManagementObject["InstallDate"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// LastErrorCode (Data Type: uint32, CIM Type: UInt32)                                            
		public uint? LastErrorCode
		{
			get => ManagementObject["LastErrorCode"] as uint?;
			set => ManagementObject["LastErrorCode"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// Manufacturer (Data Type: string, CIM Type: String)                                             
		public string Manufacturer
		{
			get => ManagementObject["Manufacturer"] as string;
			set => ManagementObject["Manufacturer"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// MaxNumberControlled (Data Type: uint32, CIM Type: UInt32)                                      
		public uint? MaxNumberControlled
		{
			get => ManagementObject["MaxNumberControlled"] as uint?;
			set => ManagementObject["MaxNumberControlled"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// Name (Data Type: string, CIM Type: String)                                                     
		public string Name
		{
			get => ManagementObject["Name"] as string;
			set => ManagementObject["Name"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// PNPDeviceID (Data Type: string, CIM Type: String)                                              
		public string PNPDeviceID
		{
			get => ManagementObject["PNPDeviceID"] as string;
			set => ManagementObject["PNPDeviceID"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// PowerManagementCapabilities (Array, Data Type: uint32, CIM Type: UInt16)                       
		public uint?[] PowerManagementCapabilities
		{
			// This UInt16 array also relies on CIM_VolatileStorage.ToNullableUIntArray for
			// conversion to uint?[].
			get => CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]);
			set => ManagementObject["PowerManagementCapabilities"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// PowerManagementSupported (Data Type: bool, CIM Type: Boolean)                                  
		public bool? PowerManagementSupported
		{
			// The bool? cast separates an unreported value (null) from false.
			get => ManagementObject["PowerManagementSupported"] as bool?;
			set => ManagementObject["PowerManagementSupported"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// ProtocolSupported (Data Type: uint32, CIM Type: UInt32)                                        
		public uint? ProtocolSupported
		{
			get => ManagementObject["ProtocolSupported"] as uint?;
			set => ManagementObject["ProtocolSupported"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// Status (Data Type: string, CIM Type: String)                                                   
		public string Status
		{
			get => ManagementObject["Status"] as string;
			set => ManagementObject["Status"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// StatusInfo (Data Type: uint32, CIM Type: UInt32)                                               
		public uint? StatusInfo
		{
			get => ManagementObject["StatusInfo"] as uint?;
			set => ManagementObject["StatusInfo"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// SystemCreationClassName (Data Type: string, CIM Type: String)                                  
		public string SystemCreationClassName
		{
			get => ManagementObject["SystemCreationClassName"] as string;
			set => ManagementObject["SystemCreationClassName"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// SystemName (Data Type: string, CIM Type: String)                                               
		public string SystemName
		{
			get => ManagementObject["SystemName"] as string;
			set => ManagementObject["SystemName"] = value;
		}

		// ----------------------------------------------------------------------------------------------
		// TimeOfLastReset (Data Type: DateTime, CIM Type: DateTime)                                      
		public DateTime? TimeOfLastReset
        {
			get
            {
				// TimeOfLastReset uses the same guard-then-parse steps as the other date getters.
				if (ManagementObject["TimeOfLastReset"] != null)
                {
					return ManagementDateTimeConverter.ToDateTime(ManagementObject["TimeOfLastReset"] as string);
                }

				return null;
            }
			set => ManagementObject["TimeOfLastReset"] = value;
		}
		#endregion

		#region constructor
		//--------------------------------------------------------------
		/// <summary> Constructor. </summary>
		/// <param name="obj"> The object. </param>
		//--------------------------------------------------------------
		public Win32_USBController(ManagementObject obj)
		{
			// Stores the instance without validation; later accesses throw if it is null.
			ManagementObject = obj;
		}
		#endregion

		#region methods
		//--------------------------------------------------------------
		/// <summary>
		/// Retrieves a collection of Win32_USBController objects.
		/// </summary>
		/// <param name="computerName">The computer name.</param>
		/// <param name="filter">A filter to apply to the query.</param>
		/// <param name="connectTimeout">Optional query timeout in minutes.</param>
		public static IList<Win32_USBController> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			// Collects one wrapper per result, in searcher order, and returns an empty list when
			// nothing matches.
			List<Win32_USBController> coll = new List<Win32_USBController>();

			// The path is \\ followed by the machine name and \root\cimv2. The default "." means
			// the local machine.
			ManagementScope scope =
				new ManagementScope("\\\\" + computerName + "\\root\\cimv2");

			// Connection errors throw from this call and are not caught here.
			scope.Connect();

			// Selects every property of every Win32_USBController instance, narrowed only by the
			// optional filter.
			string queryString = "select * from Win32_USBController";

			// A null or empty filter adds no where clause. Otherwise the filter text is appended
			// after " where ".
			if(!string.IsNullOrEmpty(filter))
			{
				queryString += " where " + filter;
			}

			ObjectQuery query = new ObjectQuery(queryString);

			using (ManagementObjectSearcher objectSearcher =
				new ManagementObjectSearcher(scope, query))
			{
				// With the default of 20, the searcher waits up to 20 minutes, because the value
				// fills the minutes field of the TimeSpan.
				objectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

				// The result collection is disposed when this block ends. The wrappers hold their
				// own references to the items.
				using (ManagementObjectCollection results = objectSearcher.Get())
				{
					foreach(ManagementObject obj in results)
					{
						coll.Add(new Win32_USBController(obj));
					}
				}
			}
			return coll;
		}

		// ----------------------------------------------------------------------------------------------
		// SetPowerState                                                                                  
		// ----------------------------------------------------------------------------------------------
		public uint? SetPowerState(uint? PowerState, string Time)
		{
			// Gets the SetPowerState input object from the class, then fills PowerState and Time
			// by name.
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetPowerState");
			inParams["PowerState"] = PowerState;
			inParams["Time"] = Time;
			// Runs the method and returns its uint ReturnValue. A value boxed as another type
			// reads as null.
			return ManagementObject.InvokeMethod("SetPowerState", inParams, null)["ReturnValue"] as uint?;
		}

		// ----------------------------------------------------------------------------------------------
		// Reset                                                                                          
		// ----------------------------------------------------------------------------------------------
		public uint? Reset()
		{
			// Reset is invoked with the fetched, unfilled parameter object.
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Reset");
			// Returns the Reset status code from ReturnValue, or null if it is not a boxed uint.
			return ManagementObject.InvokeMethod("Reset", inParams, null)["ReturnValue"] as uint?;
		}
		#endregion
	}
}
