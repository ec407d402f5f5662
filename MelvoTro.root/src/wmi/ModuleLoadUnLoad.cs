/*
 * Wraps ModuleLoadUnLoad objects from Root\WMI. GetInstances queries and wraps them, then three
 * UInt64 identifiers or flags and two string paths are read and written on the shared
 * ManagementObject through casts that give null on a missing or mistyped value.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class ModuleLoadUnLoad
    {
        public ManagementObject ManagementObject { get; set; }
            
        // Constructor
        public ModuleLoadUnLoad(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // All instances of ModuleLoadUnLoad.
        public static IList<ModuleLoadUnLoad> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var resultsList = new List<ModuleLoadUnLoad>();
            var managementScope = new ManagementScope($"\\\\{computerName}\\Root\\WMI") {};
            managementScope.Connect();
            // The class name in this select fixes which WMI objects are returned. A filter narrows
            // the result only by appending a where clause.
            var queryString = "select * from ModuleLoadUnLoad";
            if (!string.IsNullOrEmpty(filter))
            {
                // Filter text goes in unchanged, so "ModuleId = 5" gives select * from
                // ModuleLoadUnLoad where ModuleId = 5.
                queryString += $" where {filter}";
            }
            var query = new ObjectQuery(queryString);
            var managementObjectSearcher = new ManagementObjectSearcher(managementScope, query);
            // connectTimeout is applied as minutes on the searcher options.
            managementObjectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mgmtObject in managementObjectSearcher.Get())
            {
                resultsList.Add(new ModuleLoadUnLoad(mgmtObject));
            }
            return resultsList;
        }
        
        // AssemblyId
        public UInt64? AssemblyId
        {
            get
            {
                // The result is null when AssemblyId is absent or not boxed as UInt64.
                return ManagementObject["AssemblyId"] as UInt64?;
            }

            set
            {
                ManagementObject["AssemblyId"] = value;
            }
        }
        
        // ModuleFlags
        public UInt64? ModuleFlags
        {
            get
            {
                // ModuleFlags comes back as the raw UInt64. This code does not split it into
                // individual flags.
                return ManagementObject["ModuleFlags"] as UInt64?;
            }

            set
            {
                ManagementObject["ModuleFlags"] = value;
            }
        }
        
        // ModuleId
        public UInt64? ModuleId
        {
            get
            {
                return ManagementObject["ModuleId"] as UInt64?;
            }

            set
            {
                ManagementObject["ModuleId"] = value;
            }
        }
        
        // ModuleILPath
        public string ModuleILPath
        {
            get
            {
                // The as string cast gives null for a missing value or any non-string value,
                // rather than throwing.
                return ManagementObject["ModuleILPath"] as string;
            }

            set
            {
                // Assigning null stores null in the property. Nothing is written back to WMI
                // because Put is never called.
                ManagementObject["ModuleILPath"] = value;
            }
        }
        
        // ModuleNativePath
        public string ModuleNativePath
        {
            get
            {
                return ManagementObject["ModuleNativePath"] as string;
            }

            set
            {
                ManagementObject["ModuleNativePath"] = value;
            }
        }
    }
}
