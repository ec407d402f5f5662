/*
 * Wraps one root\WMI LoaderCodedEvent object and exposes BaseAddress as ulong?, Code and
 * ErrorOpcode as nullable bytes, Flags as uint? and String as text, all reading and writing the
 * shared ManagementObject. GetInstances connects to a machine's root\WMI scope, selects the class
 * with an optional where clause and wraps each result.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    
    // CLASS: root\wmi:LoaderCodedEvent
    public class LoaderCodedEvent
    {
        // Property set and get the management object
        public ManagementObject ManagementObject { get; set; }

        // Property for the parameters of the management object
        public ulong? BaseAddress
        {
            get
            {
                return ManagementObject["BaseAddress"] as ulong?;
            }
            set
            {
                ManagementObject["BaseAddress"] = value;
            }
        }
        
        public Nullable<byte> Code
        {
            get
            {
                // The byte? cast succeeds only when the value is boxed as a byte; null or a wider
                // integer type reads as null.
                return ManagementObject["Code"] as Nullable<byte>;
            }
            set
            {
                // A null assignment stores null, and the change is held in memory because this
                // class never calls Put.
                ManagementObject["Code"] = value;
            }
        }
        
        public Nullable<byte> ErrorOpcode
        {
            get
            {
                return ManagementObject["ErrorOpcode"] as Nullable<byte>;
            }
            set
            {
                ManagementObject["ErrorOpcode"] = value;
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
        
        public string String
        {
            get
            {
                // This property reads the field named String and returns null for a null or
                // non-string value.
                return ManagementObject["String"] as string;
            }
            set
            {
                ManagementObject["String"] = value;
            }
        }

        public LoaderCodedEvent(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerates all the instances of the management object
        public static IList<LoaderCodedEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<LoaderCodedEvent>();
            ManagementScope scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();

            var wmiPath = "select * from LoaderCodedEvent";
            if (!string.IsNullOrEmpty(filter))
            {
                // For instance, filter "Code = 1" gives select * from LoaderCodedEvent where Code
                // = 1.
                wmiPath += $" where {filter}";
            }

            ObjectQuery query = new ObjectQuery(wmiPath);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout counts minutes, so 20 allows a 20-minute query.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new LoaderCodedEvent(obj));
            }
            return result;
            }
    }
}
