/*
 * Wraps a single WMI CIM_StorageExtent instance in a ManagementObject and maps each of its
 * properties to a nullable C# property that reads and writes the property bag by name.
 * GetInstances opens root\cimv2 on a target machine, runs a WQL select with an optional raw where
 * clause and wraps each result. SetPowerState and Reset invoke the matching WMI methods on one
 * wrapped instance. Every member works through the shared ManagementObject, which therefore has to
 * be assigned before use.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class CIM_StorageExtent
    {
        /// <summary>
        /// All accessors and both methods use this reference. Assigning another object re-targets
        /// them, and a null value makes each one throw NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public uint? Access
        {
            get
            {
                // Access, Availability and StatusInfo are read as ushort? and widened to uint?. A
                // stored ushort 3 comes back as 3u, while a null, or a value boxed as any other
                // type, comes back as null.
                return (uint?)(this.ManagementObject["Access"] as ushort?);
            }
            set
            {
                // Writing only updates the wrapped object's local property; WMI sees the change
                // only after Put is called on the ManagementObject.
                this.ManagementObject["Access"] = value;
            }
        }
        public uint? Availability
        {
            get
            {
                return (uint?)(this.ManagementObject["Availability"] as ushort?);
            }
            set
            {
                this.ManagementObject["Availability"] = value;
            }
        }
        public ulong? BlockSize
        {
            get
            {
                // 'as ulong?' unboxes only a ulong, as for NumberOfBlocks too. A null or
                // differently typed value gives null instead of an exception.
                return this.ManagementObject["BlockSize"] as ulong? ;
            }
            set
            {
                this.ManagementObject["BlockSize"] = value;
            }
        }
        public string Caption
        {
            get
            {
                return this.ManagementObject["Caption"] as string;
            }
            set
            {
                this.ManagementObject["Caption"] = value;
            }
        }
        public uint? ConfigManagerErrorCode
        {
            get
            {
                return this.ManagementObject["ConfigManagerErrorCode"] as uint?;
            }
            set
            {
                this.ManagementObject["ConfigManagerErrorCode"] = value;
            }
        }
        public bool? ConfigManagerUserConfig
        {
            get
            {
                return this.ManagementObject["ConfigManagerUserConfig"] as bool?;
            }
            set
            {
                this.ManagementObject["ConfigManagerUserConfig"] = value;
            }
        }
        public string CreationClassName
        {
            get
            {
                return this.ManagementObject["CreationClassName"] as string;
            }
            set
            {
                this.ManagementObject["CreationClassName"] = value;
            }
        }
        public string Description
        {
            get
            {
                return this.ManagementObject["Description"] as string;
            }
            set
            {
                this.ManagementObject["Description"] = value;
            }
        }
        public string DeviceID
        {
            get
            {
                return this.ManagementObject["DeviceID"] as string;
            }
            set
            {
                this.ManagementObject["DeviceID"] = value;
            }
        }
        public bool? ErrorCleared
        {
            get
            {
                return this.ManagementObject["ErrorCleared"] as bool?;
            }
            set
            {
                this.ManagementObject["ErrorCleared"] = value;
            }
        }
        public string ErrorDescription
        {
            get
            {
                return this.ManagementObject["ErrorDescription"] as string;
            }
            set
            {
                this.ManagementObject["ErrorDescription"] = value;
            }
        }
        public string ErrorMethodology
        {
            get
            {
                return this.ManagementObject["ErrorMethodology"] as string;
            }
            set
            {
                this.ManagementObject["ErrorMethodology"] = value;
            }
        }
        public DateTime? InstallDate
        {
            get
            {
                // DMTF text is parsed with ManagementDateTimeConverter only when present, so an
                // absent install date returns null.
                if (ManagementObject["InstallDate"] != null) { return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string); }
                return null;
            }
            set
            {
                ManagementObject["InstallDate"] = value;
            }
        }
        public uint? LastErrorCode
        {
            get
            {
                return this.ManagementObject["LastErrorCode"] as uint?;
            }
            set
            {
                this.ManagementObject["LastErrorCode"] = value;
            }
        }
        public string Name
        {
            get
            {
                return this.ManagementObject["Name"] as string;
            }
            set
            {
                this.ManagementObject["Name"] = value;
            }
        }
        public ulong? NumberOfBlocks
        {
            get
            {
                return this.ManagementObject["NumberOfBlocks"] as ulong? ;
            }
            set
            {
                this.ManagementObject["NumberOfBlocks"] = value;
            }
        }
        public string PNPDeviceID
        {
            get
            {
                return this.ManagementObject["PNPDeviceID"] as string;
            }
            set
            {
                this.ManagementObject["PNPDeviceID"] = value;
            }
        }
        public uint? [] PowerManagementCapabilities
        {
            get
            {
                // Turning the raw value into uint?[] is left to
                // CIM_VolatileStorage.ToNullableUIntArray; null handling and element conversion
                // follow that helper.
                return CIM_VolatileStorage.ToNullableUIntArray(this.ManagementObject["PowerManagementCapabilities"]);
            }
            set
            {
                this.ManagementObject["PowerManagementCapabilities"] = value;
            }
        }
        public bool? PowerManagementSupported
        {
            get
            {
                return this.ManagementObject["PowerManagementSupported"] as bool?;
            }
            set
            {
                this.ManagementObject["PowerManagementSupported"] = value;
            }
        }
        public string Purpose
        {
            get
            {
                return this.ManagementObject["Purpose"] as string;
            }
            set
            {
                this.ManagementObject["Purpose"] = value;
            }
        }
        public string Status
        {
            get
            {
                return this.ManagementObject["Status"] as string;
            }
            set
            {
                this.ManagementObject["Status"] = value;
            }
        }
        public uint? StatusInfo
        {
            get
            {
                return (uint?)(this.ManagementObject["StatusInfo"] as ushort?);
            }
            set
            {
                this.ManagementObject["StatusInfo"] = value;
            }
        }
        public string SystemCreationClassName
        {
            get
            {
                return this.ManagementObject["SystemCreationClassName"] as string;
            }
            set
            {
                this.ManagementObject["SystemCreationClassName"] = value;
            }
        }
        public string SystemName
        {
            get
            {
                return this.ManagementObject["SystemName"] as string;
            }
            set
            {
                this.ManagementObject["SystemName"] = value;
            }
        }
        #region Constructor
        /// <summary>
        /// Keeps the given reference with no copy or null check, so edits through this wrapper and
        /// through obj affect the same object.
        /// </summary>
        public CIM_StorageExtent(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        #endregion
        #region GetInstances
        /// <summary>
        /// Connects, queries and wraps every match into a list before returning; zero matches give
        /// an empty list.
        /// </summary>
        public static IList<CIM_StorageExtent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new List<CIM_StorageExtent>();
            // For computerName "." the scope is \\.\root\cimv2, the local machine; "host2" would
            // give \\host2\root\cimv2.
            ManagementScope mgmtScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connect runs before the query, so a bad host or namespace fails at once. The
            // connectTimeout value set later on the searcher does not apply to this call.
            mgmtScope.Connect();
            var queryString = "select * from CIM_StorageExtent";
            // filter is WQL inserted verbatim. "Name = 'A'" turns the query into "select * from
            // CIM_StorageExtent where Name = 'A'", and null or "" leaves it unfiltered.
            if (!string.IsNullOrEmpty(filter)) queryString += " where " + filter;
            ObjectQuery objectQuery = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher =  new ManagementObjectSearcher(mgmtScope, objectQuery);
            // TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes, 20 by
            // default.
            searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0); // wait the max time for the WMI query (in case of a slow network connect)
            foreach (ManagementObject queryObj in searcher.Get())
            {
                list.Add(new CIM_StorageExtent(queryObj));
            }
            return list;
        }
        #endregion
        
        #region Method
        /// <summary>
        /// Gets the input-parameter object for SetPowerState, sets PowerState and Time on it and
        /// invokes the method on this instance with default options. It returns ReturnValue, or
        /// null if that value is null or not a boxed uint.
        /// </summary>
        public uint? SetPowerState(uint? PowerState, string Time)
        {
            ManagementBaseObject inParams = this.ManagementObject.GetMethodParameters("SetPowerState");
            inParams["PowerState"] = PowerState;
            inParams["Time"] = Time;
            var result = this.ManagementObject.InvokeMethod("SetPowerState",inParams,null);
            return result["ReturnValue"] as uint?;
        
        }
        /// <summary>
        /// Follows the SetPowerState pattern without arguments, still passing the fetched empty
        /// parameter object, and returns ReturnValue as uint?.
        /// </summary>
        public uint? Reset()
        {
            ManagementBaseObject inParams = this.ManagementObject.GetMethodParameters("Reset");
            var result = this.ManagementObject.InvokeMethod("Reset",inParams,null);
            return result["ReturnValue"] as uint?;
        
        }
        #endregion
    }
}
