/*
 * Wraps one WMI performance object and exposes each of its properties as a typed C# property, with
 * a static method that queries a machine and builds the wrappers. GetInstances connects to the
 * root\cimv2 namespace, runs a select-all query on the class named in its query string, adds an
 * optional WQL condition, and passes every returned ManagementObject to the constructor. Every
 * getter and setter goes through the one shared ManagementObject reference. The wrapper keeps no
 * values of its own and always reads whatever that object currently holds.
 */
namespace MelvoTro.root.cimv2 {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Management;
    
    public class Win32_PerfFormattedData_NETDataProviderforSqlServer_NETDataProviderforSqlServer {
        
        /// <summary>
        /// This is the only state in the class, and every property below indexes into it by WMI
        /// property name. It is public and settable, so assigning a new object repoints all
        /// properties at once. While it is null, any property access throws NullReferenceException.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        public string Caption
        {
            get
            {                    
                 // The as-cast turns a null value, or a value of any type other than string, into
                 // null instead of throwing, so callers must allow for a null Caption.
                 return ManagementObject["Caption"] as System.String;
            }
            set
            {
                 // Assigning through the indexer changes only this in-memory copy of the WMI
                 // object. Nothing in this class calls Put, so the new value is not written back
                 // to the machine.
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
                 // Casting to UInt64? with as succeeds only when the boxed value is exactly a
                 // UInt64. A null property, or one boxed as another integer type, reads back as
                 // null rather than as a number.
                 return ManagementObject["Frequency_Object"] as System.UInt64?;
            }
            set
            {
                 // Assigning null sets the WMI property to null; a number is boxed as UInt64
                 // before the indexer stores it.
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
        
        public System.UInt32? HardConnectsPerSecond
        {
            get
            {                    
                 // This uses the same as-cast pattern as the 64-bit fields but for UInt32, so a
                 // value boxed as any other type reads back as null.
                 return ManagementObject["HardConnectsPerSecond"] as System.UInt32?;
            }
            set
            {
                 ManagementObject["HardConnectsPerSecond"] = value;
            }
        }
        
        public System.UInt32? HardDisconnectsPerSecond
        {
            get
            {                    
                 return ManagementObject["HardDisconnectsPerSecond"] as System.UInt32?;
            }
            set
            {
                 ManagementObject["HardDisconnectsPerSecond"] = value;
            }
        }
        
        ///<summary>
        /// Name of the task-related performance object.
        ///</summary>
        /// <value>
        /// .NET Data Provider for SqlServer
        /// .NET Data Provider for SqlServer/_Total
        /// </value>
        public string Name
        {
            get
            {                    
                 // Every wrapper has the same set of properties, so Name is what tells apart the
                 // rows that GetInstances returns.
                 return ManagementObject["Name"] as System.String;
            }
            set
            {
                 ManagementObject["Name"] = value;
            }
        }
        
        public System.UInt32? NumberOfActiveConnectionPoolGroups
        {
            get
            {                    
                 return ManagementObject["NumberOfActiveConnectionPoolGroups"] as System.UInt32?;
            }
            set
            {
                 ManagementObject["NumberOfActiveConnectionPoolGroups"] = value;
            }
        }
        
        public System.UInt32? NumberOfActiveConnectionPools
        {
            get
            {                    
                 return ManagementObject["NumberOfActiveConnectionPools"] as System.UInt32?;
            }
            set
            {
                 ManagementObject["NumberOfActiveConnectionPools"] = value;
            }
        }
        
        public System.UInt32? NumberOfActiveConnections
        {
            get
            {                    
                 return ManagementObject["NumberOfActiveConnections"] as System.UInt32?;
            }
            set
            {
                 ManagementObject["NumberOfActiveConnections"] = value;
            }
        }
        
        public System.UInt32? NumberOfFreeConnections
        {
            get
            {                    
                 return ManagementObject["NumberOfFreeConnections"] as System.UInt32?;
            }
            set
            {
                 ManagementObject["NumberOfFreeConnections"] = value;
            }
        }
        
        public System.UInt32? NumberOfInactiveConnectionPoolGroups
        {
            get
            {                    
                 return ManagementObject["NumberOfInactiveConnectionPoolGroups"] as System.UInt32?;
            }
            set
            {
                 ManagementObject["NumberOfInactiveConnectionPoolGroups"] = value;
            }
        }
        
        public System.UInt32? NumberOfInactiveConnectionPools
        {
            get
            {                    
                 return ManagementObject["NumberOfInactiveConnectionPools"] as System.UInt32?;
            }
            set
            {
                 ManagementObject["NumberOfInactiveConnectionPools"] = value;
            }
        }
        
        public System.UInt32? NumberOfNonPooledConnections
        {
            get
            {                    
                 return ManagementObject["NumberOfNonPooledConnections"] as System.UInt32?;
            }
            set
            {
                 ManagementObject["NumberOfNonPooledConnections"] = value;
            }
        }
        
        public System.UInt32? NumberOfPooledConnections
        {
            get
            {                    
                 return ManagementObject["NumberOfPooledConnections"] as System.UInt32?;
            }
            set
            {
                 ManagementObject["NumberOfPooledConnections"] = value;
            }
        }
        
        public System.UInt32? NumberOfReclaimedConnections
        {
            get
            {                    
                 return ManagementObject["NumberOfReclaimedConnections"] as System.UInt32?;
            }
            set
            {
                 ManagementObject["NumberOfReclaimedConnections"] = value;
            }
        }
        
        public System.UInt32? NumberOfStasisConnections
        {
            get
            {                    
                 return ManagementObject["NumberOfStasisConnections"] as System.UInt32?;
            }
            set
            {
                 ManagementObject["NumberOfStasisConnections"] = value;
            }
        }
        
        public System.UInt32? SoftConnectsPerSecond
        {
            get
            {                    
                 return ManagementObject["SoftConnectsPerSecond"] as System.UInt32?;
            }
            set
            {
                 ManagementObject["SoftConnectsPerSecond"] = value;
            }
        }
        
        public System.UInt32? SoftDisconnectsPerSecond
        {
            get
            {                    
                 return ManagementObject["SoftDisconnectsPerSecond"] as System.UInt32?;
            }
            set
            {
                 ManagementObject["SoftDisconnectsPerSecond"] = value;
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
        
        public Win32_PerfFormattedData_NETDataProviderforSqlServer_NETDataProviderforSqlServer(System.Management.ManagementObject obj)
        {
            // The argument is stored as given, with no null check, so a null object fails only
            // later, on the first property access.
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
              
        public static IList<Win32_PerfFormattedData_NETDataProviderforSqlServer_NETDataProviderforSqlServer> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // The list starts empty, so a query that matches nothing returns an empty list rather
            // than null.
            var items = new List<Win32_PerfFormattedData_NETDataProviderforSqlServer_NETDataProviderforSqlServer>();
            // With the default computerName of "." the path becomes \\.\root\cimv2, the local
            // machine; a host name such as pc1 gives \\pc1\root\cimv2.
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2" );
            // Connecting here, before the query is built, makes an unreachable host or a refused
            // namespace throw at this point, and the exception goes straight to the caller.
            scope.Connect();
            string query = "select * from Win32_PerfFormattedData_NETDataProviderforSqlServer_NETDataProviderforSqlServer" ;
            // A null filter and an empty filter both skip the where clause, so the query returns
            // every instance of the class.
            if(!string.IsNullOrEmpty(filter))
            {
               // The filter text is appended verbatim, so it must be a complete WQL condition. For
               // example, a filter of Name = 'x' produces select * from ... where Name = 'x'.
               query += " where " +   filter; 
            }
            var queryObj = new ObjectQuery(query);
            using (var searcher = new ManagementObjectSearcher(scope, queryObj))
            {
                // The TimeSpan constructor takes hours, minutes and seconds, and connectTimeout
                // goes in the minutes slot. The default of 20 therefore sets a limit of 20
                // minutes, and a value of 1 sets 60 seconds.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // Get runs the query. When the loop finishes, the using blocks dispose the result
                // collection first and then the searcher.
                using (var results = searcher.Get())
                {
                    foreach (ManagementObject item in results)
                    {
                        // Each result becomes one wrapper, and the wrappers keep the order in
                        // which the enumeration yields the results.
                        items.Add(new Win32_PerfFormattedData_NETDataProviderforSqlServer_NETDataProviderforSqlServer(item));
                    }
                }
            }
            // The return value is a plain List, so callers can add or remove entries without any
            // effect on WMI.
            return items;
        }
    }
}
