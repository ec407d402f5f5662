namespace MelvoTro.root.cimv2 {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Management;
    
    public class Win32_PerfFormattedData_NETFramework_NETCLRExceptions {
        
        public System.Management.ManagementObject ManagementObject { get; set; }

        public string Caption
        {
            get
            {                    
                 return ManagementObject["Caption"] as System.String;
            }
            set
            {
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
        
        public System.UInt32? NumberofExcepsThrown
        {
            get
            {                    
                 return ManagementObject["NumberofExcepsThrown"] as System.UInt32?;
            }
            set
            {
                 ManagementObject["NumberofExcepsThrown"] = value;
            }
        }
        
        ///<summary>
        /// Number of CLR Exceptions thrown over the time interval since the last snapshot
        ///</summary>
        /// <value>
        /// 0
        /// </value>
        public System.UInt32? NumberofExcepsThrownPersec
        {
            get
            {                    
                 return ManagementObject["NumberofExcepsThrownPersec"] as System.UInt32?;
            }
            set
            {
                 ManagementObject["NumberofExcepsThrownPersec"] = value;
            }
        }
        
        ///<summary>
        /// Number of CLR Exception filters executed over the time interval since the last snapshot
        ///</summary>
        /// <value>
        /// 0
        /// </value>
        public System.UInt32? NumberofFiltersPersec
        {
            get
            {                    
                 return ManagementObject["NumberofFiltersPersec"] as System.UInt32?;
            }
            set
            {
                 ManagementObject["NumberofFiltersPersec"] = value;
            }
        }
        
        ///<summary>
        /// Number of CLR 'finally' blocks executed over the time interval since the last snapshot
        ///</summary>
        /// <value>
        /// 0
        /// </value>
        public System.UInt32? NumberofFinallysPersec
        {
            get
            {                    
                 return ManagementObject["NumberofFinallysPersec"] as System.UInt32?;
            }
            set
            {
                 ManagementObject["NumberofFinallysPersec"] = value;
            }
        }
        
        ///<summary>
        /// Number of stack frames traversed from the frame in which the exception was thrown, to the frame where it was caught, over the time interval since the last snapshot
        ///</summary>
        /// <value>
        /// 0
        /// </value>
        public System.UInt32? ThrowToCatchDepthPersec
        {
            get
            {                    
                 return ManagementObject["ThrowToCatchDepthPersec"] as System.UInt32?;
            }
            set
            {
                 ManagementObject["ThrowToCatchDepthPersec"] = value;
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
        
        public Win32_PerfFormattedData_NETFramework_NETCLRExceptions(System.Management.ManagementObject obj)
        {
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
              
        public static IList<Win32_PerfFormattedData_NETFramework_NETCLRExceptions> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var items = new List<Win32_PerfFormattedData_NETFramework_NETCLRExceptions>();
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2" );
            scope.Connect();
            string query = "select * from Win32_PerfFormattedData_NETFramework_NETCLRExceptions" ;
            if(!string.IsNullOrEmpty(filter))
            {
               query += " where " +   filter; 
            }
            var queryObj = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, queryObj);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
            {
                items.Add(new Win32_PerfFormattedData_NETFramework_NETCLRExceptions(item));
            }
            return items;
        }
    }
}
