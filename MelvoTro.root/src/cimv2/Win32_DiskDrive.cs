/*
 * Wraps WMI Win32_DiskDrive instances from root\cimv2 as typed objects with nullable properties
 * for identity, media, SCSI addressing, disk geometry and status. GetInstances connects to a
 * computer, runs a WQL select with an optional where clause, and wraps each ManagementObject it
 * returns. Every property reads or writes the same-named value on that shared object through its
 * indexer. SetPowerState and Reset invoke WMI methods on that object and return its ReturnValue. A
 * wrapper is only usable once its ManagementObject is set, normally by the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management;
using System.Linq;

namespace MelvoTro.root.cimv2
{
	public class Win32_DiskDrive
	{
	   /// <summary>
	   /// This is the single backing object for all members, and no values are copied out. If it is
	   /// null, every getter, setter and method throws NullReferenceException.
	   /// </summary>
	   public ManagementObject ManagementObject {get; set;}
			public System.UInt32? Availability {
				get
				{
					// The value is unboxed as a UInt16 and widened to the UInt32? result. A value
					// boxed as any other type, or a missing one, reads as null.
					return ManagementObject["Availability"] as System.UInt16?;
				}
				// Setters change only the local property copy on the wrapped object. A Put call on
				// the ManagementObject is needed to store the change in WMI.
				set
				{
					ManagementObject["Availability"] = value;
				}
			}
			public System.UInt32? BytesPerSector {
				get
				{
					// The as-cast unboxes only an exact UInt32, so a missing value or one of any
					// other numeric type gives null. The other UInt32? properties below follow the
					// same rule unless noted.
					return ManagementObject["BytesPerSector"] as System.UInt32?;
				}
				set
				{
					ManagementObject["BytesPerSector"] = value;
				}
			}
			public System.UInt32?[] Capabilities {
				get
				{
					// Array conversion is done by the CIM_VolatileStorage helper, which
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
					// Returns null when the property is empty or is not a string array.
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
			public string FirmwareRevision {
				get
				{
					return ManagementObject["FirmwareRevision"] as string;
				}
				set
				{
					ManagementObject["FirmwareRevision"] = value;
				}
			}
			public System.UInt32? Index {
				get
				{
					// Read with the same exact-UInt32 rule as BytesPerSector, so a differently
					// boxed value becomes null, not a number.
					return ManagementObject["Index"] as System.UInt32?;
				}
				set
				{
					ManagementObject["Index"] = value;
				}
			}
			public System.DateTime? InstallDate {
				get
				{
					// The date is held as a DMTF datetime string. It is parsed only when present,
					// so an unset date returns null.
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
					// A null value clears the property. Otherwise the DateTime is formatted into a
					// DMTF string, the same form the getter parses.
					ManagementObject["InstallDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
				}
			}
			public string InterfaceType {
				get
				{
					return ManagementObject["InterfaceType"] as string;
				}
				set
				{
					ManagementObject["InterfaceType"] = value;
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
					// Only a boxed UInt64 is returned, and any other type gives null.
					// MaxMediaSize, MinBlockSize, Size, TotalCylinders, TotalSectors and
					// TotalTracks read the same way.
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
			public System.Boolean? MediaLoaded {
				get
				{
					// The nullable Boolean separates an unreported value (null) from an explicit
					// false.
					return ManagementObject["MediaLoaded"] as System.Boolean?;
				}
				set
				{
					ManagementObject["MediaLoaded"] = value;
				}
			}
			public string MediaType {
				get
				{
					return ManagementObject["MediaType"] as string;
				}
				set
				{
					ManagementObject["MediaType"] = value;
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
			public string Model {
				get
				{
					return ManagementObject["Model"] as string;
				}
				set
				{
					ManagementObject["Model"] = value;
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
					return ManagementObject["NumberOfMediaSupported"] as System.UInt32?;
				}
				set
				{
					ManagementObject["NumberOfMediaSupported"] = value;
				}
			}
			public System.UInt32? Partitions {
				get
				{
					// Uses the exact-UInt32 unboxing rule, so this count is null, not zero, when
					// the value is missing.
					return ManagementObject["Partitions"] as System.UInt32?;
				}
				set
				{
					ManagementObject["Partitions"] = value;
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
			public System.UInt32? SCSIBus {
				get
				{
					return ManagementObject["SCSIBus"] as System.UInt32?;
				}
				set
				{
					ManagementObject["SCSIBus"] = value;
				}
			}
			public System.UInt32? SCSILogicalUnit {
				get
				{
					return ManagementObject["SCSILogicalUnit"] as System.UInt32?;
				}
				set
				{
					ManagementObject["SCSILogicalUnit"] = value;
				}
			}
			public System.UInt32? SCSIPort {
				get
				{
					// Like Availability, this is unboxed as a UInt16 and widened, unlike the other
					// SCSI fields, which must be a boxed UInt32 to read back.
					return ManagementObject["SCSIPort"] as System.UInt16?;
				}
				set
				{
					ManagementObject["SCSIPort"] = value;
				}
			}
			public System.UInt32? SCSITargetId {
				get
				{
					return ManagementObject["SCSITargetId"] as System.UInt32?;
				}
				set
				{
					ManagementObject["SCSITargetId"] = value;
				}
			}
			public System.UInt32? SectorsPerTrack {
				get
				{
					return ManagementObject["SectorsPerTrack"] as System.UInt32?;
				}
				set
				{
					ManagementObject["SectorsPerTrack"] = value;
				}
			}
			public string SerialNumber {
				get
				{
					return ManagementObject["SerialNumber"] as string;
				}
				set
				{
					ManagementObject["SerialNumber"] = value;
				}
			}
			public System.UInt32? Signature {
				get
				{
					// Read as an exact UInt32, so any other stored type reads as null.
					return ManagementObject["Signature"] as System.UInt32?;
				}
				set
				{
					ManagementObject["Signature"] = value;
				}
			}
			public System.UInt64? Size {
				get
				{
					// Size is a UInt64 and must be boxed as exactly that type to read back. For
					// example, a value stored as a 32-bit number would give null.
					return ManagementObject["Size"] as System.UInt64?;
				}
				set
				{
					ManagementObject["Size"] = value;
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
					// Unboxed as a UInt16 and widened to UInt32?, matching Availability and
					// SCSIPort.
					return ManagementObject["StatusInfo"] as System.UInt16?;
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
			public System.UInt64? TotalCylinders {
				get
				{
					return ManagementObject["TotalCylinders"] as System.UInt64?;
				}
				set
				{
					ManagementObject["TotalCylinders"] = value;
				}
			}
			public System.UInt32? TotalHeads {
				get
				{
					return ManagementObject["TotalHeads"] as System.UInt32?;
				}
				set
				{
					ManagementObject["TotalHeads"] = value;
				}
			}
			public System.UInt64? TotalSectors {
				get
				{
					return ManagementObject["TotalSectors"] as System.UInt64?;
				}
				set
				{
					ManagementObject["TotalSectors"] = value;
				}
			}
			public System.UInt64? TotalTracks {
				get
				{
					return ManagementObject["TotalTracks"] as System.UInt64?;
				}
				set
				{
					ManagementObject["TotalTracks"] = value;
				}
			}
			public System.UInt32? TracksPerCylinder {
				get
				{
					return ManagementObject["TracksPerCylinder"] as System.UInt32?;
				}
				set
				{
					ManagementObject["TracksPerCylinder"] = value;
				}
			}
		
		
		public Win32_DiskDrive(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// A computerName of "." produces the scope path \\.\root\cimv2, which is the local
		/// machine.
		/// </summary>
		public static IList<Win32_DiskDrive> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var colWin32DiskDrive = new List<Win32_DiskDrive>();

			var mgmtScope = new ManagementScope($@"\\{computerName}\root\cimv2");
			// Connect runs first, so a failure to reach the namespace throws before any query is
			// built.
			mgmtScope.Connect();

            var strQuery = "select * from Win32_DiskDrive";

            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is raw WQL appended after "where". For example, "Index = 0" gives:
                // select * from Win32_DiskDrive where Index = 0. A null or empty filter returns
                // every disk.
                strQuery = strQuery + " where " + filter;
            }

			var objOCQuery = new ObjectQuery(strQuery);
			using (var objOSearcher = new ManagementObjectSearcher(mgmtScope, objOCQuery))
			{
				// The TimeSpan arguments are hours, minutes and seconds, so connectTimeout is
				// measured in minutes: the default 20 waits up to 20 minutes. It is set on the
				// search, not on Connect.
				objOSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

				// Both the searcher and the result collection are disposed when the loop ends. The
				// wrappers keep their ManagementObject references.
				using (var colResults = objOSearcher.Get())
				{
					foreach (ManagementObject obj in colResults)
					{
						colWin32DiskDrive.Add(new Win32_DiskDrive(obj));
					}
				}
			}

			// An empty list, not null, comes back when no disk matches.
			return colWin32DiskDrive;
		}
		
		public System.UInt32? SetPowerState(
			System.UInt32?   PowerState,
			System.String   Time)
		{
				// The parameter object comes from the WMI method definition, and both inputs are
				// assigned by name before the call.
				ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetPowerState");
				
				inParams["PowerState"] = PowerState;
				inParams["Time"] = Time;
				// Null options mean InvokeMethod uses its default options.
				var outParams = ManagementObject.InvokeMethod("SetPowerState", inParams, null);
				// The result is null when ReturnValue is missing or is not a boxed UInt32.
				return outParams["ReturnValue"] as System.UInt32?;
		}
		public System.UInt32? Reset()
		{
				ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Reset");
				
				// Invoked with the parameter object just as it was retrieved, since Reset sets no
				// inputs.
				var outParams = ManagementObject.InvokeMethod("Reset", inParams, null);
				// The return value follows the same UInt32-or-null rule as SetPowerState.
				return outParams["ReturnValue"] as System.UInt32?;
		}
	}
}
