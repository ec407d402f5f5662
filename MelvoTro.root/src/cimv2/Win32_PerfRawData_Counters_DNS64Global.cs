/*
 * Exposes instances of the WMI class Win32_PerfRawData_Counters_DNS64Global from root\cimv2 as
 * typed objects. GetInstances connects to the named machine, selects from that class with an
 * optional where clause and wraps each result. Every property maps to one named value of the
 * wrapped ManagementObject. It reads the value with an as cast and writes it back to that local
 * object only.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.ComponentModel;
    using System.Management;
    using System.Collections.Generic;
    using System.Security.Permissions;
    
    
    public class Win32_PerfRawData_Counters_DNS64Global
    {
        
        /// <summary>
        /// The single source of every property value. The wrapper caches nothing, so a reassigned
        /// object changes all later reads.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// Accepts any ManagementObject, including null. A null only fails later, with
        /// NullReferenceException on the first property access.
        /// </summary>
        public Win32_PerfRawData_Counters_DNS64Global(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public ulong? AAAAqueriesFailed
        {
            get
            {
                // All query counters here are ulong?. The as cast returns null for a missing value
                // and for any value boxed as a type other than ulong.
                return ManagementObject["AAAAqueriesFailed"] as ulong?;
            }
            set
            {
                // Setting a counter changes the in-memory object only, since this class never
                // calls Put.
                ManagementObject["AAAAqueriesFailed"] = value;
            }
        }

        public ulong? AAAAqueriesSuccessful
        {
            get
            {
                return ManagementObject["AAAAqueriesSuccessful"] as ulong?;
            }
            set
            {
                ManagementObject["AAAAqueriesSuccessful"] = value;
            }
        }

        public ulong? AAAASynthesizedrecords
        {
            get
            {
                return ManagementObject["AAAASynthesizedrecords"] as ulong?;
            }
            set
            {
                ManagementObject["AAAASynthesizedrecords"] = value;
            }
        }

        public string Caption
        {
            get
            {
                // Returns null for a missing or non-string Caption.
                return ManagementObject["Caption"] as string;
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
                return ManagementObject["Description"] as string;
            }
            set
            {
                ManagementObject["Description"] = value;
            }
        }


        public ulong? Frequency_Object
        {
            get
            {
                return ManagementObject["Frequency_Object"] as ulong?;
            }
            set
            {
                ManagementObject["Frequency_Object"] = value;
            }
        }

        public ulong? Frequency_PerfTime
        {
            get
            {
                return ManagementObject["Frequency_PerfTime"] as ulong?;
            }
            set
            {
                ManagementObject["Frequency_PerfTime"] = value;
            }
        }

        public ulong? Frequency_Sys100NS
        {
            get
            {
                return ManagementObject["Frequency_Sys100NS"] as ulong?;
            }
            set
            {
                ManagementObject["Frequency_Sys100NS"] = value;
            }
        }

        public ulong? IP6ARPAqueriesMatched
        {
            get
            {
                return ManagementObject["IP6ARPAqueriesMatched"] as ulong?;
            }
            set
            {
                ManagementObject["IP6ARPAqueriesMatched"] = value;
            }
        }

        public string Name
        {
            get
            {
                return ManagementObject["Name"] as string;
            }
            set
            {
                ManagementObject["Name"] = value;
            }
        }

        public ulong? OtherqueriesFailed
        {
            get
            {
                return ManagementObject["OtherqueriesFailed"] as ulong?;
            }
            set
            {
                ManagementObject["OtherqueriesFailed"] = value;
            }
        }

        public ulong? OtherqueriesSuccessful
        {
            get
            {
                return ManagementObject["OtherqueriesSuccessful"] as ulong?;
            }
            set
            {
                ManagementObject["OtherqueriesSuccessful"] = value;
            }
        }

        public ulong? Timestamp_Object
        {
            get
            {
                return ManagementObject["Timestamp_Object"] as ulong?;
            }
            set
            {
                ManagementObject["Timestamp_Object"] = value;
            }
        }

        public ulong? Timestamp_PerfTime
        {
            get
            {
                return ManagementObject["Timestamp_PerfTime"] as ulong?;
            }
            set
            {
                ManagementObject["Timestamp_PerfTime"] = value;
            }
        }

        public ulong? Timestamp_Sys100NS
        {
            get
            {
                return ManagementObject["Timestamp_Sys100NS"] as ulong?;
            }
            set
            {
                ManagementObject["Timestamp_Sys100NS"] = value;
            }
        }

        /// <summary>
        /// Opens a new scope on each call and returns a new list, which is empty, not null, when
        /// nothing matches.
        /// </summary>
        public static System.Collections.Generic.IList<Win32_PerfRawData_Counters_DNS64Global> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var collection = new System.Collections.Generic.List<Win32_PerfRawData_Counters_DNS64Global>();
            // The default "." gives \\.\root\cimv2 on the local machine. computerName is used as
            // given, without trimming or validation.
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connection and access failures throw from here, before the searcher is built.
            scope.Connect();

            var queryStr = $@"select * from Win32_PerfRawData_Counters_DNS64Global";
            // A filter such as "Name = 'x'" produces "select * from
            // Win32_PerfRawData_Counters_DNS64Global where Name = 'x'"; null or empty leaves the
            // where clause off.
            if (!string.IsNullOrEmpty(filter))
                queryStr += $@" where {filter}";
            var query = new ObjectQuery(queryStr);

            var searcher = new ManagementObjectSearcher(scope, query);
            // TimeSpan(0, connectTimeout, 0) reads connectTimeout as minutes: 20 becomes twenty
            // minutes, and 0 becomes TimeSpan.Zero.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Results are wrapped in the order the searcher yields them. An exception during
            // enumeration leaves the caller with no list.
            foreach (ManagementObject m in searcher.Get())
                collection.Add(new Win32_PerfRawData_Counters_DNS64Global(m));

            return collection;
        }
    }
}
