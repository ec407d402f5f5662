/*
 * Wraps one WMI instance of CIM_SCSIController in root\cimv2, giving typed access to its
 * properties, including the controller's timeout count, data width, transfer rate and protection
 * settings. Each property reads or writes the wrapped ManagementObject by name and converts the
 * boxed value to a nullable number, boolean, string, date or array. GetInstances connects to a
 * machine, runs a select with an optional where clause and wraps each result. SetPowerState and
 * Reset invoke the WMI methods of the same names on the wrapped instance and return their
 * ReturnValue.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Management;
    
    
    public class CIM_SCSIController
    {
        /// <summary>
        /// All property access and method calls go through this object; while it is null, each of
        /// them throws NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject
        {
            get;
            set;
        }
        
        public System.Nullable<uint> Availability
        {
            get
            {
                // The as cast gives null for a missing value and also for any value not boxed as
                // uint, since it performs no numeric conversion.
                return (ManagementObject["Availability"] as System.Nullable<uint>);
            }
            // The setter changes only the local instance; no Put call is made in this class, so
            // WMI does not see the change from here.
            set
            {
                ManagementObject["Availability"] = value;
            }
        }
        
        public string Caption
        {
            get
            {
                // A null value reads as null; a value of another type would make the string cast
                // throw InvalidCastException.
                return ((string)(ManagementObject["Caption"]));
            }
            set
            {
                ManagementObject["Caption"] = value;
            }
        }
        
        public System.Nullable<uint> ConfigManagerErrorCode
        {
            get
            {
                return (ManagementObject["ConfigManagerErrorCode"] as System.Nullable<uint>);
            }
            set
            {
                ManagementObject["ConfigManagerErrorCode"] = value;
            }
        }
        
        public System.Nullable<bool> ConfigManagerUserConfig
        {
            get
            {
                // Reads as null when the value is missing or is not a boxed bool.
                return (ManagementObject["ConfigManagerUserConfig"] as System.Nullable<bool>);
            }
            set
            {
                ManagementObject["ConfigManagerUserConfig"] = value;
            }
        }
        
        public System.Nullable<uint> ControllerTimeouts
        {
            get
            {
                // Follows the uint as pattern, so a value boxed as any other numeric type reads as
                // null.
                return (ManagementObject["ControllerTimeouts"] as System.Nullable<uint>);
            }
            set
            {
                ManagementObject["ControllerTimeouts"] = value;
            }
        }
        
        public string CreationClassName
        {
            get
            {
                return ((string)(ManagementObject["CreationClassName"]));
            }
            set
            {
                ManagementObject["CreationClassName"] = value;
            }
        }
        
        public string Description
        {
            get
            {
                return ((string)(ManagementObject["Description"]));
            }
            set
            {
                ManagementObject["Description"] = value;
            }
        }
        
        public string DeviceID
        {
            get
            {
                return ((string)(ManagementObject["DeviceID"]));
            }
            set
            {
                ManagementObject["DeviceID"] = value;
            }
        }
        
        public System.Nullable<bool> ErrorCleared
        {
            get
            {
                return (ManagementObject["ErrorCleared"] as System.Nullable<bool>);
            }
            set
            {
                ManagementObject["ErrorCleared"] = value;
            }
        }
        
        public string ErrorDescription
        {
            get
            {
                return ((string)(ManagementObject["ErrorDescription"]));
            }
            set
            {
                ManagementObject["ErrorDescription"] = value;
            }
        }
        
        public System.Nullable<System.DateTime> InstallDate
        {
            get
            {
                // Null is returned for a missing date; otherwise the DMTF datetime text is parsed
                // by ManagementDateTimeConverter.
                if ((ManagementObject["InstallDate"] != null))
                {
                    return ManagementDateTimeConverter.ToDateTime(((string)(ManagementObject["InstallDate"])));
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
        
        public System.Nullable<uint> LastErrorCode
        {
            get
            {
                return (ManagementObject["LastErrorCode"] as System.Nullable<uint>);
            }
            set
            {
                ManagementObject["LastErrorCode"] = value;
            }
        }
        
        public System.Nullable<uint> MaxDataWidth
        {
            get
            {
                // Like the other uint properties, only a value boxed as uint comes through.
                return (ManagementObject["MaxDataWidth"] as System.Nullable<uint>);
            }
            set
            {
                ManagementObject["MaxDataWidth"] = value;
            }
        }
        
        public System.Nullable<uint> MaxNumberControlled
        {
            get
            {
                return (ManagementObject["MaxNumberControlled"] as System.Nullable<uint>);
            }
            set
            {
                ManagementObject["MaxNumberControlled"] = value;
            }
        }
        
        public System.Nullable<ulong> MaxTransferRate
        {
            get
            {
                // This one casts to ulong?, so only a boxed ulong is returned; a value boxed as
                // uint or any other type reads as null.
                return (ManagementObject["MaxTransferRate"] as System.Nullable<ulong>);
            }
            set
            {
                ManagementObject["MaxTransferRate"] = value;
            }
        }
        
        public string Name
        {
            get
            {
                return ((string)(ManagementObject["Name"]));
            }
            set
            {
                ManagementObject["Name"] = value;
            }
        }
        
        public string PNPDeviceID
        {
            get
            {
                return ((string)(ManagementObject["PNPDeviceID"]));
            }
            set
            {
                ManagementObject["PNPDeviceID"] = value;
            }
        }
        
        public System.Nullable<uint>[] PowerManagementCapabilities
        {
            get
            {
                // Conversion of the raw array is done by the ToNullableUIntArray helper on
                // CIM_VolatileStorage, shared with the other controller wrappers.
                return (CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]));
            }
            set
            {
                ManagementObject["PowerManagementCapabilities"] = value;
            }
        }
        
        public System.Nullable<bool> PowerManagementSupported
        {
            get
            {
                return (ManagementObject["PowerManagementSupported"] as System.Nullable<bool>);
            }
            set
            {
                ManagementObject["PowerManagementSupported"] = value;
            }
        }
        
        public System.Nullable<uint> ProtectionManagement
        {
            get
            {
                // Same uint as cast: missing or differently typed values read as null.
                return (ManagementObject["ProtectionManagement"] as System.Nullable<uint>);
            }
            set
            {
                ManagementObject["ProtectionManagement"] = value;
            }
        }
        
        public System.Nullable<uint> ProtocolSupported
        {
            get
            {
                return (ManagementObject["ProtocolSupported"] as System.Nullable<uint>);
            }
            set
            {
                ManagementObject["ProtocolSupported"] = value;
            }
        }
        
        public string Status
        {
            get
            {
                return ((string)(ManagementObject["Status"]));
            }
            set
            {
                ManagementObject["Status"] = value;
            }
        }
        
        public System.Nullable<uint> StatusInfo
        {
            get
            {
                return (ManagementObject["StatusInfo"] as System.Nullable<uint>);
            }
            set
            {
                ManagementObject["StatusInfo"] = value;
            }
        }
        
        public string SystemCreationClassName
        {
            get
            {
                return ((string)(ManagementObject["SystemCreationClassName"]));
            }
            set
            {
                ManagementObject["SystemCreationClassName"] = value;
            }
        }
        
        public string SystemName
        {
            get
            {
                return ((string)(ManagementObject["SystemName"]));
            }
            set
            {
                ManagementObject["SystemName"] = value;
            }
        }
        
        public System.Nullable<System.DateTime> TimeOfLastReset
        {
            get
            {
                // Same null guard and DMTF parsing as InstallDate.
                if ((ManagementObject["TimeOfLastReset"] != null))
                {
                    return ManagementDateTimeConverter.ToDateTime(((string)(ManagementObject["TimeOfLastReset"])));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                ManagementObject["TimeOfLastReset"] = value;
            }
        }

        /// <summary>
        /// Stores the object as given; nothing checks that it really is a CIM_SCSIController
        /// instance.
        /// </summary>
        public CIM_SCSIController(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerates all the objects of this type
        public static IList<CIM_SCSIController> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
			// Starts empty, so a query with no matches returns an empty list.
			List<CIM_SCSIController> retList = new List<CIM_SCSIController>();
			// The default computerName "." gives \\.\root\cimv2 on the local machine, while host1
			// would give \\host1\root\cimv2.
			ManagementScope scope = new ManagementScope(@"\\" + computerName + "\\root\\cimv2");
            // Connecting first surfaces an unreachable host or an access failure here, before the
            // query runs.
            scope.Connect();

            string queryString = "select * from CIM_SCSIController";
            // For a null or empty filter the select stays unrestricted; otherwise the filter text
            // follows " where " verbatim, so "Availability = 3" yields select * from
            // CIM_SCSIController where Availability = 3.
            if (string.IsNullOrEmpty(filter) == false)
            {
                queryString += " where " + filter;
            }

			ObjectQuery query = new ObjectQuery(queryString);
			ManagementObjectSearcher objects = new ManagementObjectSearcher(scope, query);
            // TimeSpan(0, connectTimeout, 0) reads as hours, minutes, seconds, so connectTimeout
            // is in minutes: the default 20 gives a twenty-minute limit, which applies to the
            // query and not to Connect.
            objects.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			
            // Each object returned by Get is wrapped as it is, with no copy of its property
            // values.
            foreach (ManagementObject obj in objects.Get())
            {
				retList.Add(new CIM_SCSIController(obj));
            }
			
			return retList;
		}

		/// <summary>
		/// Gets the SetPowerState in-parameter object, sets PowerState and the Time string
		/// unchanged, invokes the method on the wrapped instance with default options and returns
		/// its ReturnValue.
		/// </summary>
		public System.Nullable<uint> SetPowerState(
				System.Nullable<uint> PowerState, 
				string Time)
		{
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetPowerState");
			inParams["PowerState"] = PowerState;
			inParams["Time"] = Time;
			ManagementBaseObject outParams = ManagementObject.InvokeMethod("SetPowerState", inParams, null);
			// ReturnValue reads as null when it is missing or is not boxed as uint.
			return (outParams.Properties["ReturnValue"].Value as System.Nullable<uint>);
		}

		public System.Nullable<uint> Reset()
		{
			// Reset needs no inputs; the fetched parameter object goes to InvokeMethod without any
			// values set.
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Reset");
			ManagementBaseObject outParams = ManagementObject.InvokeMethod("Reset", inParams, null);
			return (outParams.Properties["ReturnValue"].Value as System.Nullable<uint>);
		}
    }
}
