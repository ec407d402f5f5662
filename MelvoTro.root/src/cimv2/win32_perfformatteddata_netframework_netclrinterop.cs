/*
 * Gives typed access to the properties of one WMI performance object through a single wrapped
 * ManagementObject. GetInstances connects to root\cimv2 on the given machine, queries the class
 * named in its query string with an optional WQL condition, and wraps each result through the
 * constructor. Reads and writes all pass through the shared ManagementObject, so the wrapper never
 * holds copies of values.
 */
namespace MelvoTro.root.cimv2 {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Management;
    
    public class Win32_PerfFormattedData_NETFramework_NETCLRInterop {
        
        /// <summary>
        /// Every property reads and writes through this reference. It can be replaced at any time,
        /// and while it is null every property access throws NullReferenceException.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        public string Caption
        {
            get
            {                    
                 // A null value, or a value that is not a string, comes back as null because of
                 // the as-cast.
                 return ManagementObject["Caption"] as System.String;
            }
            set
            {
                 // This edits only the local object; no Put is called here, so WMI on the machine
                 // keeps its old value.
                 ManagementObject["Caption"] = value;
            }
        }
        
        public string Description
        {
            get
            {                    
                 return ManagementObject["Description"] as System.String;
            }
            set
            {
                 ManagementObject["Description"] = value;
            }
        }
        
        public System.UInt64? Frequency_Object
        {
            get
            {                    
                 // The value is returned only when it is boxed exactly as UInt64; otherwise, and
                 // when it is null, the getter yields null.
                 return ManagementObject["Frequency_Object"] as System.UInt64?;
            }
            set
            {
                 ManagementObject["Frequency_Object"] = value;
            }
        }
        
        public System.UInt64? Frequency_PerfTime
        {
            get
            {                    
                 return ManagementObject["Frequency_PerfTime"] as System.UInt64?;
            }
            set
            {
                 ManagementObject["Frequency_PerfTime"] = value;
            }
        }
        
        public System.UInt64? Frequency_Sys100NS
        {
            get
            {                    
                 return ManagementObject["Frequency_Sys100NS"] as System.UInt64?;
            }
            set
            {
                 ManagementObject["Frequency_Sys100NS"] = value;
            }
        }
        
        ///<summary>
        /// Name of the task-related performance object.
        ///</summary>
        /// <value>
        /// 00000000/_Global_
        /// </value>
        public string Name
        {
            get
            {                    
                 return ManagementObject["Name"] as System.String;
            }
            set
            {
                 ManagementObject["Name"] = value;
            }
        }
        
        public System.UInt32? NumberofCCWs
        {
            get
            {                    
                 // The as-cast to UInt32? returns null whenever the stored value is null or is
                 // boxed as a different numeric type.
                 return ManagementObject["NumberofCCWs"] as System.UInt32?;
            }
            set
            {
                 ManagementObject["NumberofCCWs"] = value;
            }
        }
        
        public System.UInt32? Numberofmarshalling
        {
            get
            {                    
                 return ManagementObject["Numberofmarshalling"] as System.UInt32?;
            }
            set
            {
                 ManagementObject["Numberofmarshalling"] = value;
            }
        }
        
        public System.UInt32? NumberofStubs
        {
            get
            {                    
                 return ManagementObject["NumberofStubs"] as System.UInt32?;
            }
            set
            {
                 ManagementObject["NumberofStubs"] = value;
            }
        }
        
        ///<summary>
        /// Number of Type Library Exporter conversions over the time interval since the last snapshot
        ///</summary>
        /// <value>
        /// 0
        /// </value>
        public System.UInt32? NumberofTLBexportsPersec
        {
            get
            {                    
                 return ManagementObject["NumberofTLBexportsPersec"] as System.UInt32?;
            }
            set
            {
                 ManagementObject["NumberofTLBexportsPersec"] = value;
            }
        }
        
        ///<summary>
        /// Number of Type Library Importer conversions over the time interval since the last snapshot
        ///</summary>
        /// <value>
        /// 0
        /// </value>
        public System.UInt32? NumberofTLBimportsPersec
        {
            get
            {                    
                 return ManagementObject["NumberofTLBimportsPersec"] as System.UInt32?;
            }
            set
            {
                 ManagementObject["NumberofTLBimportsPersec"] = value;
            }
        }
        
        public System.UInt64? Timestamp_Object
        {
            get
            {                    
                 return ManagementObject["Timestamp_Object"] as System.UInt64?;
            }
            set
            {
                 ManagementObject["Timestamp_Object"] = value;
            }
        }
        
        public System.UInt64? Timestamp_PerfTime
        {
            get
            {                    
                 return ManagementObject["Timestamp_PerfTime"] as System.UInt64?;
            }
            set
            {
                 ManagementObject["Timestamp_PerfTime"] = value;
            }
        }
        
        public System.UInt64? Timestamp_Sys100NS
        {
            get
            {                    
                 return ManagementObject["Timestamp_Sys100NS"] as System.UInt64?;
            }
            set
            {
                 ManagementObject["Timestamp_Sys100NS"] = value;
            }
        }
        
        public Win32_PerfFormattedData_NETFramework_NETCLRInterop(System.Management.ManagementObject obj)
        {
            // No check is made on obj, so a null argument only surfaces later, when a property is
            // read.
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Return a collection of instances of the WMI class.
        /// If no filter clause is passed then all instances on are returned.
        /// </summary>
        /// <param name="filter">Criteria for what to return eg computer = 'pc1' or enabled = 1 </param>
        /// <param name="computerName">The name of the computer to get the instance from.</param>
        /// <param name="connectTimeout">Timeout in returning the instance.</param>
        /// <returns>A collection of instances of the WMI class mathching the filter. </returns>        
              
        public static IList<Win32_PerfFormattedData_NETFramework_NETCLRInterop> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // An empty list is returned when no instance matches, never null.
            var items = new List<Win32_PerfFormattedData_NETFramework_NETCLRInterop>();
            // With computerName "." the path is \\.\root\cimv2, the local machine; a name such as
            // pc1 gives \\pc1\root\cimv2.
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2" );
            // Connection failures, such as an unknown host or denied access, throw here and
            // propagate to the caller.
            scope.Connect();
            string query = "select * from Win32_PerfFormattedData_NETFramework_NETCLRInterop" ;
            // When the filter is null or empty, no where clause is added and every instance is
            // returned.
            if(!string.IsNullOrEmpty(filter))
            {
               // The filter is inserted as raw WQL after where, so a filter of Name = 'x' gives
               // select * from ... where Name = 'x'.
               query += " where " +   filter; 
            }
            var queryObj = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, queryObj);
            // connectTimeout fills the minutes field of TimeSpan(hours, minutes, seconds), so the
            // default 20 allows 20 minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // The collection from Get is enumerated once in place, and each ManagementObject it
            // yields is wrapped in turn.
            foreach (ManagementObject item in searcher.Get())
            {
                items.Add(new Win32_PerfFormattedData_NETFramework_NETCLRInterop(item));
            }
            return items;
        }
    }
}
