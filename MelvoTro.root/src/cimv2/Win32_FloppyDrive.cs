/*
 * Wraps WMI Win32_FloppyDrive instances from root\cimv2 as typed objects. GetInstances connects to
 * a computer, selects matching instances with optional WQL criteria, and wraps each
 * ManagementObject returned. Each property reads or writes the same-named WMI value on the one
 * shared ManagementObject and converts it to a nullable CLR type. SetPowerState and Reset invoke
 * WMI methods on that object. The ManagementObject must be set, normally by the constructor,
 * before any member is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management;
using System.Linq;

namespace MelvoTro.root.cimv2
{
	public class Win32_FloppyDrive
	{
	   /// <summary>
	   /// All members read and write through this object without caching. If it is null, any access
	   /// throws NullReferenceException.
	   /// </summary>
	   public ManagementObject ManagementObject {get; set;}
			public System.UInt32? Availability {
				get
				{
					// A missing value returns null before conversion. Otherwise Convert.ToUInt32
					// accepts any boxed numeric type, and a negative or over-large value throws
					// OverflowException.
					return ManagementObject["Availability"] == null ? (System.UInt32?)null : Convert.ToUInt32(ManagementObject["Availability"]);
				}
				// Each setter changes only the wrapped object's local copy. Storing the change in
				// WMI requires Put on the ManagementObject.
				set
				{
					ManagementObject["Availability"] = value;
				}
			}
			public System.UInt32?[] Capabilities {
				get
				{
					// Conversion of the array is done by the CIM_VolatileStorage helper, which
					// PowerManagementCapabilities also uses.
					return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["Capabilities"]);
				}
				set
				{
					ManagementObject["Capabilities"] = value;
				}
			}
			public string[] CapabilityDescriptions {
				get
				{
					return ManagementObject["CapabilityDescriptions"] as string[];
				}
				set
				{
					ManagementObject["CapabilityDescriptions"] = value;
				}
			}
			public string Caption {
				get
				{
					return ManagementObject["Caption"] as string;
				}
				set
				{
					ManagementObject["Caption"] = value;
				}
			}
			public string CompressionMethod {
				get
				{
					return ManagementObject["CompressionMethod"] as string;
				}
				set
				{
					ManagementObject["CompressionMethod"] = value;
				}
			}
			public System.UInt32? ConfigManagerErrorCode {
				get
				{
					// The as-cast unboxes only an exact UInt32. A value boxed as any other numeric
					// type, or a missing one, reads as null.
					return ManagementObject["ConfigManagerErrorCode"] as System.UInt32?;
				}
				set
				{
					ManagementObject["ConfigManagerErrorCode"] = value;
				}
			}
			public System.Boolean? ConfigManagerUserConfig {
				get
				{
					return ManagementObject["ConfigManagerUserConfig"] as System.Boolean?;
				}
				set
				{
					ManagementObject["ConfigManagerUserConfig"] = value;
				}
			}
			public string CreationClassName {
				get
				{
					return ManagementObject["CreationClassName"] as string;
				}
				set
				{
					ManagementObject["CreationClassName"] = value;
				}
			}
			public System.UInt64? DefaultBlockSize {
				get
				{
					// UInt64 getters return a value only for a boxed UInt64, and null otherwise.
					return ManagementObject["DefaultBlockSize"] as System.UInt64?;
				}
				set
				{
					ManagementObject["DefaultBlockSize"] = value;
				}
			}
			public string Description {
				get
				{
					return ManagementObject["Description"] as string;
				}
				set
				{
					ManagementObject["Description"] = value;
				}
			}
			public string DeviceID {
				get
				{
					return ManagementObject["DeviceID"] as string;
				}
				set
				{
					ManagementObject["DeviceID"] = value;
				}
			}
			public System.Boolean? ErrorCleared {
				get
				{
					return ManagementObject["ErrorCleared"] as System.Boolean?;
				}
				set
				{
					ManagementObject["ErrorCleared"] = value;
				}
			}
			public string ErrorDescription {
				get
				{
					return ManagementObject["ErrorDescription"] as string;
				}
				set
				{
					ManagementObject["ErrorDescription"] = value;
				}
			}
			public string ErrorMethodology {
				get
				{
					return ManagementObject["ErrorMethodology"] as string;
				}
				set
				{
					ManagementObject["ErrorMethodology"] = value;
				}
			}
			public System.DateTime? InstallDate {
				get
				{
					// The date is held as a DMTF string and parsed only when it is present, so an
					// unset date gives null without calling the converter.
					if (ManagementObject["InstallDate"] != null)
					{
						return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
					}
					else
					{
						return null;
					}
				}
				set
				{
					ManagementObject["InstallDate"] = value;
				}
			}
			public System.UInt32? LastErrorCode {
				get
				{
					return ManagementObject["LastErrorCode"] as System.UInt32?;
				}
				set
				{
					ManagementObject["LastErrorCode"] = value;
				}
			}
			public string Manufacturer {
				get
				{
					return ManagementObject["Manufacturer"] as string;
				}
				set
				{
					ManagementObject["Manufacturer"] = value;
				}
			}
			public System.UInt64? MaxBlockSize {
				get
				{
					return ManagementObject["MaxBlockSize"] as System.UInt64?;
				}
				set
				{
					ManagementObject["MaxBlockSize"] = value;
				}
			}
			public System.UInt64? MaxMediaSize {
				get
				{
					return ManagementObject["MaxMediaSize"] as System.UInt64?;
				}
				set
				{
					ManagementObject["MaxMediaSize"] = value;
				}
			}
			public System.UInt64? MinBlockSize {
				get
				{
					return ManagementObject["MinBlockSize"] as System.UInt64?;
				}
				set
				{
					ManagementObject["MinBlockSize"] = value;
				}
			}
			public string Name {
				get
				{
					return ManagementObject["Name"] as string;
				}
				set
				{
					ManagementObject["Name"] = value;
				}
			}
			public System.Boolean? NeedsCleaning {
				get
				{
					return ManagementObject["NeedsCleaning"] as System.Boolean?;
				}
				set
				{
					ManagementObject["NeedsCleaning"] = value;
				}
			}
			public System.UInt32? NumberOfMediaSupported {
				get
				{
					// Uses the exact-UInt32 rule, so a missing count comes back as null, not zero.
					return ManagementObject["NumberOfMediaSupported"] as System.UInt32?;
				}
				set
				{
					ManagementObject["NumberOfMediaSupported"] = value;
				}
			}
			public string PNPDeviceID {
				get
				{
					return ManagementObject["PNPDeviceID"] as string;
				}
				set
				{
					ManagementObject["PNPDeviceID"] = value;
				}
			}
			public System.UInt32?[] PowerManagementCapabilities {
				get
				{
					return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]);
				}
				set
				{
					ManagementObject["PowerManagementCapabilities"] = value;
				}
			}
			public System.Boolean? PowerManagementSupported {
				get
				{
					return ManagementObject["PowerManagementSupported"] as System.Boolean?;
				}
				set
				{
					ManagementObject["PowerManagementSupported"] = value;
				}
			}
			public string Status {
				get
				{
					return ManagementObject["Status"] as string;
				}
				set
				{
					ManagementObject["Status"] = value;
				}
			}
			public System.UInt32? StatusInfo {
				get
				{
					// Unlike Availability, this uses the as-cast, so only an exact UInt32 reads
					// back and any other boxed type gives null.
					return ManagementObject["StatusInfo"] as System.UInt32?;
				}
				set
				{
					ManagementObject["StatusInfo"] = value;
				}
			}
			public string SystemCreationClassName {
				get
				{
					return ManagementObject["SystemCreationClassName"] as string;
				}
				set
				{
					ManagementObject["SystemCreationClassName"] = value;
				}
			}
			public string SystemName {
				get
				{
					return ManagementObject["SystemName"] as string;
				}
				set
				{
					ManagementObject["SystemName"] = value;
				}
			}
		
		
		public Win32_FloppyDrive(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		public static IList<Win32_FloppyDrive> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var colWin32FloppyDrive = new List<Win32_FloppyDrive>();

			// The default "." targets the local machine through the path \\.\root\cimv2.
			var mgmtScope = new ManagementScope($@"\\{computerName}\root\cimv2");
			// A connection failure throws here, before the query string is built.
			mgmtScope.Connect();

            var strQuery = "select * from Win32_FloppyDrive";

            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended as raw WQL. For example, "DeviceID = 'A:'" gives: select
                // * from Win32_FloppyDrive where DeviceID = 'A:'. A null or empty filter selects
                // all instances.
                strQuery = strQuery + " where " + filter;
            }

			var objOCQuery = new ObjectQuery(strQuery);
			var objOSearcher = new ManagementObjectSearcher(mgmtScope, objOCQuery);
			// The TimeSpan arguments are hours, minutes and seconds, so connectTimeout is in
			// minutes: the default 20 allows 20 minutes. It is set on the search, not on Connect.
			objOSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			// Get runs the query and the loop wraps each result in order. With no matches, the
			// loop never runs.
			foreach (ManagementObject obj in objOSearcher.Get())
			{
				colWin32FloppyDrive.Add(new Win32_FloppyDrive(obj));
			}

			// When nothing matches, an empty list is returned, not null.
			return colWin32FloppyDrive;
		}
		
		public System.UInt32? SetPowerState(
			System.UInt32?   PowerState,
			System.String   Time)
		{
				// Inputs are assigned by name onto the parameter object built from the WMI method
				// definition.
				ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetPowerState");
				
				inParams["PowerState"] = PowerState;
				inParams["Time"] = Time;
				// Null options make InvokeMethod use its defaults.
				var outParams = ManagementObject.InvokeMethod("SetPowerState", inParams, null);
				// Returns ReturnValue only when it is a boxed UInt32, and null otherwise.
				return outParams["ReturnValue"] as System.UInt32?;
		}
		public System.UInt32? Reset()
		{
				ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Reset");
				
				// Sends the parameter object unchanged, since Reset sets no inputs. The result
				// follows the same UInt32-or-null rule as SetPowerState.
				var outParams = ManagementObject.InvokeMethod("Reset", inParams, null);
				return outParams["ReturnValue"] as System.UInt32?;
		}
	}
}
