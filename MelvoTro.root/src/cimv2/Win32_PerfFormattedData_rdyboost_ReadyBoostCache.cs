/*
 * Gives typed access to Win32_PerfFormattedData_rdyboost_ReadyBoostCache instances in root\cimv2
 * by wrapping each ManagementObject the query returns. GetInstances opens the connection, issues
 * the select with an optional WQL condition and builds one wrapper per result. The properties then
 * read and write the wrapped object's values by name on every call. A wrapper must hold a non-null
 * ManagementObject before any property is used.
 */
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_PerfFormattedData_rdyboost_ReadyBoostCache
    {
        /// <summary>
        /// This reference is the wrapper's only state. All getters and setters index into it, and
        /// none of them guards against it being null.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public ulong? Bytescached
        {
            get
            {
                // Bytescached is read as ulong?. If the boxed value is of a different numeric
                // type, the as cast yields null rather than converting it.
                return ManagementObject["Bytescached"] as ulong?;
            }
            set
            {
                ManagementObject["Bytescached"] = value;
            }
        }

        public ulong? CachereadbytesPersec
        {
            get
            {
                return ManagementObject["CachereadbytesPersec"] as ulong?;
            }
            set
            {
                ManagementObject["CachereadbytesPersec"] = value;
            }
        }

        public uint? CachereadsPersec
        {
            get
            {
                // The read counts per second are uint?, while the byte rates above are ulong?.
                // Each getter must match the type WMI boxes, or it silently returns null.
                return ManagementObject["CachereadsPersec"] as uint?;
            }
            set
            {
                ManagementObject["CachereadsPersec"] = value;
            }
        }

        public ulong? Cachespaceused
        {
            get
            {
                return ManagementObject["Cachespaceused"] as ulong?;
            }
            set
            {
                ManagementObject["Cachespaceused"] = value;
            }
        }

        public string Caption
        {
            get
            {
                return ManagementObject["Caption"] as string;
            }
            set
            {
                ManagementObject["Caption"] = value;
            }
        }

        public ulong? CompressionRatio
        {
            get
            {
                // CompressionRatio is read as ulong?, and this formatted class has no matching
                // _Base property.
                return ManagementObject["CompressionRatio"] as ulong?;
            }
            set
            {
                // Setting a value alters only this in-memory object. The class never calls Put to
                // save the change.
                ManagementObject["CompressionRatio"] = value;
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

        public string Name
        {
            get
            {
                // Name, like any property of the class, can appear in the filter string passed to
                // GetInstances.
                return ManagementObject["Name"] as string;
            }
            set
            {
                ManagementObject["Name"] = value;
            }
        }

        public ulong? SkippedreadbytesPersec
        {
            get
            {
                return ManagementObject["SkippedreadbytesPersec"] as ulong?;
            }
            set
            {
                ManagementObject["SkippedreadbytesPersec"] = value;
            }
        }

        public uint? SkippedreadsPersec
        {
            get
            {
                return ManagementObject["SkippedreadsPersec"] as uint?;
            }
            set
            {
                ManagementObject["SkippedreadsPersec"] = value;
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

        public ulong? Totalcachesizebytes
        {
            get
            {
                return ManagementObject["Totalcachesizebytes"] as ulong?;
            }
            set
            {
                ManagementObject["Totalcachesizebytes"] = value;
            }
        }

        public ulong? TotalreadbytesPersec
        {
            get
            {
                return ManagementObject["TotalreadbytesPersec"] as ulong?;
            }
            set
            {
                ManagementObject["TotalreadbytesPersec"] = value;
            }
        }

        public uint? TotalreadsPersec
        {
            get
            {
                return ManagementObject["TotalreadsPersec"] as uint?;
            }
            set
            {
                ManagementObject["TotalreadsPersec"] = value;
            }
        }

        public Win32_PerfFormattedData_rdyboost_ReadyBoostCache(ManagementObject obj)
        {
            // Keeps the reference unchanged. A null obj is accepted here and only fails when a
            // property is first read.
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns a fresh list that may be empty. Exceptions from connecting, querying or
        /// enumerating propagate to the caller unchanged.
        /// </summary>
        public static IList<Win32_PerfFormattedData_rdyboost_ReadyBoostCache> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var resultList = new List<Win32_PerfFormattedData_rdyboost_ReadyBoostCache>();
            // computerName is spliced between \\ and \root\cimv2. A "." targets the local machine,
            // and a host name targets that remote machine.
            var connectionScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            connectionScope.Connect();
            string queryString = "select * from Win32_PerfFormattedData_rdyboost_ReadyBoostCache";
            if (!string.IsNullOrEmpty(filter))
            {
                // With the filter "Name = 'x'", the query becomes "select * from
                // Win32_PerfFormattedData_rdyboost_ReadyBoostCache where Name = 'x'". The
                // condition text is inserted as given.
                queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            using (var searcher = new ManagementObjectSearcher(connectionScope, query))
            {
                // The integer is taken as minutes: a connectTimeout of 5 builds TimeSpan(0, 5, 0),
                // a five-minute search timeout.
                searcher.Options.Timeout= new System.TimeSpan(0, connectTimeout, 0);
                // Results are enumerated inside using blocks, so the collection and searcher are
                // disposed after the loop, while the list keeps the wrapped objects.
                using (var results = searcher.Get())
                {
                    foreach (ManagementObject m in results)
                    {
                        resultList.Add(new Win32_PerfFormattedData_rdyboost_ReadyBoostCache(m));
                    }
                }
            }
            return resultList;
        }
    }
}
