/*
 * Wraps a single root\WMI EventTrace_V0_Header object and exposes its header fields as typed
 * properties that read and write through the wrapped ManagementObject indexer. Counters and sizes
 * are read as uint?, the time and frequency fields as ulong?, the two name strings as string, and
 * TimeZoneInformation as a nullable byte array. GetInstances builds the wrapper list by connecting
 * to the target machine's root\WMI scope and running a select query. The constructor only stores
 * the object that every property later uses.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    
    // CLASS: root\wmi:EventTrace_V0_Header
    public class EventTrace_V0_Header
    {
        // Property set and get the management object
        public ManagementObject ManagementObject { get; set; }

        // Property for the parameters of the management object
        public ulong? BootTime
        {
            // A null ManagementObject makes every getter and setter here throw
            // NullReferenceException, so the wrapper must hold a real object before any property
            // is touched.
            get
            {
                // The as ulong? cast returns null rather than throwing when the value is missing
                // or is boxed as another type, such as uint.
                return ManagementObject["BootTime"] as ulong?;
            }
            set
            {
                // Assigning a null ulong? stores null in the property, and the change stays in
                // memory because this class never calls Put.
                ManagementObject["BootTime"] = value;
            }
        }
        
        public uint? BufferSize
        {
            get
            {
                return ManagementObject["BufferSize"] as uint?;
            }
            set
            {
                ManagementObject["BufferSize"] = value;
            }
        }
        
        public uint? BuffersLost
        {
            get
            {
                return ManagementObject["BuffersLost"] as uint?;
            }
            set
            {
                ManagementObject["BuffersLost"] = value;
            }
        }
        
        public uint? BuffersWritten
        {
            get
            {
                return ManagementObject["BuffersWritten"] as uint?;
            }
            set
            {
                ManagementObject["BuffersWritten"] = value;
            }
        }
        
        public uint? CPUSpeed
        {
            get
            {
                return ManagementObject["CPUSpeed"] as uint?;
            }
            set
            {
                ManagementObject["CPUSpeed"] = value;
            }
        }
        
        public ulong? EndTime
        {
            get
            {
                return ManagementObject["EndTime"] as ulong?;
            }
            set
            {
                ManagementObject["EndTime"] = value;
            }
        }
        
        public uint? EventsLost
        {
            get
            {
                return ManagementObject["EventsLost"] as uint?;
            }
            set
            {
                ManagementObject["EventsLost"] = value;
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
        
        public uint? LogFileMode
        {
            get
            {
                return ManagementObject["LogFileMode"] as uint?;
            }
            set
            {
                ManagementObject["LogFileMode"] = value;
            }
        }
        
        public uint? LogFileName
        {
            get
            {
                // LogFileName is read as a uint?, while a string value is exposed separately
                // through LogFileNameString.
                return ManagementObject["LogFileName"] as uint?;
            }
            set
            {
                ManagementObject["LogFileName"] = value;
            }
        }
        
        public string LogFileNameString
        {
            get
            {
                // The as string cast gives null for a null or non-string value instead of
                // throwing.
                return ManagementObject["LogFileNameString"] as string;
            }
            set
            {
                ManagementObject["LogFileNameString"] = value;
            }
        }
        
        public uint? LoggerName
        {
            get
            {
                return ManagementObject["LoggerName"] as uint?;
            }
            set
            {
                ManagementObject["LoggerName"] = value;
            }
        }
        
        public uint? MaxFileSize
        {
            get
            {
                return ManagementObject["MaxFileSize"] as uint?;
            }
            set
            {
                ManagementObject["MaxFileSize"] = value;
            }
        }
        
        public uint? NumberOfProcessors
        {
            get
            {
                return ManagementObject["NumberOfProcessors"] as uint?;
            }
            set
            {
                ManagementObject["NumberOfProcessors"] = value;
            }
        }
        
        public ulong? PerfFreq
        {
            get
            {
                return ManagementObject["PerfFreq"] as ulong?;
            }
            set
            {
                ManagementObject["PerfFreq"] = value;
            }
        }
        
        public uint? PointerSize
        {
            get
            {
                return ManagementObject["PointerSize"] as uint?;
            }
            set
            {
                ManagementObject["PointerSize"] = value;
            }
        }
        
        public uint? ProviderVersion
        {
            get
            {
                return ManagementObject["ProviderVersion"] as uint?;
            }
            set
            {
                ManagementObject["ProviderVersion"] = value;
            }
        }
        
        public uint? ReservedFlags
        {
            get
            {
                return ManagementObject["ReservedFlags"] as uint?;
            }
            set
            {
                ManagementObject["ReservedFlags"] = value;
            }
        }
        
        public string SessionNameString
        {
            get
            {
                return ManagementObject["SessionNameString"] as string;
            }
            set
            {
                ManagementObject["SessionNameString"] = value;
            }
        }
        
        public uint? StartBuffers
        {
            get
            {
                return ManagementObject["StartBuffers"] as uint?;
            }
            set
            {
                ManagementObject["StartBuffers"] = value;
            }
        }
        
        public ulong? StartTime
        {
            get
            {
                return ManagementObject["StartTime"] as ulong?;
            }
            set
            {
                ManagementObject["StartTime"] = value;
            }
        }
        
        public uint? TimerResolution
        {
            get
            {
                return ManagementObject["TimerResolution"] as uint?;
            }
            set
            {
                ManagementObject["TimerResolution"] = value;
            }
        }
        
        public Nullable<byte>[] TimeZoneInformation
        {
            get
            {
                // Conversion of the raw value is delegated to the shared ToNullableByteArray
                // helper in the cimv2 namespace, so any change to that helper changes what this
                // getter returns.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["TimeZoneInformation"]);
            }
            set
            {
                // The setter stores the Nullable<byte>[] array as given, without the conversion
                // that the getter applies.
                ManagementObject["TimeZoneInformation"] = value;
            }
        }
        
        public uint? Version
        {
            get
            {
                return ManagementObject["Version"] as uint?;
            }
            set
            {
                ManagementObject["Version"] = value;
            }
        }

        public EventTrace_V0_Header(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerates all the instances of the management object
        public static IList<EventTrace_V0_Header> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<EventTrace_V0_Header>();
            // The default "." yields \\.\Root\WMI, which is the local machine; another name such
            // as host1 yields \\host1\Root\WMI.
            ManagementScope scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            // Connect runs before the query is built, so an unreachable machine or namespace fails
            // here with an exception and no list is returned.
            scope.Connect();

            var wmiPath = "select * from EventTrace_V0_Header";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended verbatim as WQL: filter "Version = 2" gives select * from
                // EventTrace_V0_Header where Version = 2, and a null or empty filter leaves the
                // query unfiltered.
                wmiPath += $" where {filter}";
            }

            ObjectQuery query = new ObjectQuery(wmiPath);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout is read as minutes, so the default 20 becomes a 20-minute timeout on
            // the query, not on the Connect call above.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Each result object is wrapped as it is, and no matches produce an empty list rather
            // than null.
            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new EventTrace_V0_Header(obj));
            }
            return result;
            }
    }
}
