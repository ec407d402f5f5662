/*
 * Wraps one root\WMI Process_V1_TypeGroup1 object and exposes eight of its fields as typed
 * properties over the shared ManagementObject. ExitStatus is a signed int?, while Flags,
 * PageDirectoryBase, ParentId, ProcessId and SessionId are uint?. ImageFileName is a string and
 * UserSID is an untyped object. GetInstances connects to root\WMI on the chosen machine, runs a
 * select with an optional condition, and wraps each result inside using blocks that dispose the
 * searcher and the collection.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    
    // CLASS: root\wmi:Process_V1_TypeGroup1
    public class Process_V1_TypeGroup1
    {
        // Property set and get the management object
        public ManagementObject ManagementObject { get; set; }

        // Property for the parameters of the management object
        public int? ExitStatus
        {
            get
            {
                // Unlike the other numeric fields, this one uses int?, so only a value boxed as
                // int is returned; null or any other type reads as null.
                return ManagementObject["ExitStatus"] as int?;
            }
            set
            {
                ManagementObject["ExitStatus"] = value;
            }
        }
        
        public uint? Flags
        {
            get
            {
                return ManagementObject["Flags"] as uint?;
            }
            set
            {
                ManagementObject["Flags"] = value;
            }
        }
        
        public string ImageFileName
        {
            get
            {
                return ManagementObject["ImageFileName"] as string;
            }
            set
            {
                ManagementObject["ImageFileName"] = value;
            }
        }
        
        public uint? PageDirectoryBase
        {
            get
            {
                return ManagementObject["PageDirectoryBase"] as uint?;
            }
            set
            {
                ManagementObject["PageDirectoryBase"] = value;
            }
        }
        
        public uint? ParentId
        {
            get
            {
                return ManagementObject["ParentId"] as uint?;
            }
            set
            {
                ManagementObject["ParentId"] = value;
            }
        }
        
        public uint? ProcessId
        {
            get
            {
                return ManagementObject["ProcessId"] as uint?;
            }
            set
            {
                ManagementObject["ProcessId"] = value;
            }
        }
        
        public uint? SessionId
        {
            get
            {
                return ManagementObject["SessionId"] as uint?;
            }
            set
            {
                ManagementObject["SessionId"] = value;
            }
        }
        
        public object UserSID
        {
            get
            {
                // UserSID is returned as the raw boxed value, so callers must inspect its runtime
                // type themselves; the setter stores whatever object it is given.
                return ManagementObject["UserSID"];
            }
            set
            {
                ManagementObject["UserSID"] = value;
            }
        }

        public Process_V1_TypeGroup1(ManagementObject obj)
        {
            // Only the reference is stored; a null obj is accepted and fails on first property
            // access.
            ManagementObject = obj;
        }
        
        // Enumerates all the instances of the management object
        public static IList<Process_V1_TypeGroup1> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<Process_V1_TypeGroup1>();
            ManagementScope scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();

            var wmiPath = "select * from Process_V1_TypeGroup1";
            if (!string.IsNullOrEmpty(filter))
            {
                // For example, filter "ParentId = 4" yields select * from Process_V1_TypeGroup1
                // where ParentId = 4.
                wmiPath += $" where {filter}";
            }

            ObjectQuery query = new ObjectQuery(wmiPath);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
            {
                // connectTimeout is in minutes, so 20 gives a 20-minute query timeout.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject obj in results)
                    {
                        result.Add(new Process_V1_TypeGroup1(obj));
                    }
                }
            }
            // The returned objects outlive the disposed collection because each one is held by its
            // wrapper.
            return result;
            }
    }
}
