/*
 * Wraps one root\WMI SampledProfile_V1 object and exposes Count, Flags, InstructionPointer and
 * ThreadId as uint? properties over the shared ManagementObject; GetInstances connects to a
 * machine's root\WMI scope, runs a select with an optional condition and wraps every result.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    
    // CLASS: root\wmi:SampledProfile_V1
    public class SampledProfile_V1
    {
        // Property set and get the management object
        public ManagementObject ManagementObject { get; set; }

        // Property for the parameters of the management object
        public uint? Count
        {
            get
            {
                // Each getter returns null both for a null value and for a value boxed as a type
                // other than uint.
                return ManagementObject["Count"] as uint?;
            }
            set
            {
                ManagementObject["Count"] = value;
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
        
        public uint? InstructionPointer
        {
            get
            {
                return ManagementObject["InstructionPointer"] as uint?;
            }
            set
            {
                // Writes change the in-memory object only, because this class never calls Put.
                ManagementObject["InstructionPointer"] = value;
            }
        }
        
        public uint? ThreadId
        {
            get
            {
                return ManagementObject["ThreadId"] as uint?;
            }
            set
            {
                ManagementObject["ThreadId"] = value;
            }
        }

        public SampledProfile_V1(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerates all the instances of the management object
        public static IList<SampledProfile_V1> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<SampledProfile_V1>();
            ManagementScope scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            // Connect runs before the query, so an unreachable host throws here.
            scope.Connect();

            var wmiPath = "select * from SampledProfile_V1";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter ThreadId = 8 gives select * from SampledProfile_V1 where ThreadId =
                // 8.
                wmiPath += $" where {filter}";
            }

            ObjectQuery query = new ObjectQuery(wmiPath);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout counts minutes, so the default 20 allows up to 20 minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new SampledProfile_V1(obj));
            }
            // An empty list, not null, comes back when nothing matches.
            return result;
            }
    }
}
