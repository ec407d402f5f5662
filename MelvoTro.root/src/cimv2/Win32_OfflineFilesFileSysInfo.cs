/*
 * Wraps one Win32_OfflineFilesFileSysInfo instance from root\cimv2 and exposes three parallel sets
 * of file facts, prefixed Local, Original and Remote, each holding attributes, size and four
 * timestamps. Attribute and size values are unboxed with as casts into nullable uint and long,
 * while timestamps are converted between WMI's DMTF datetime text and nullable DateTime in both
 * directions. Every accessor goes straight to the held ManagementObject by property name, so the
 * object must be set before use. GetInstances connects, runs a select with an optional where
 * clause inside using blocks and wraps each result.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Management;
    using System.Collections.Generic;

    public class Win32_OfflineFilesFileSysInfo
    {
        
        /// <summary>
        /// The single source of every property below; replacing it switches all reads and writes to
        /// the new instance.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        public uint? LocalAttributes
        {
            get
            {
                // as uint? yields null when the value is null or boxed as any type other than
                // uint; no numeric conversion is attempted, so a boxed int or ulong also gives
                // null.
                return (this.ManagementObject["LocalAttributes"] as uint?);
            }
            set
            {
                // A null value writes null to the property; a set value is stored boxed as uint.
                ManagementObject["LocalAttributes"] = value;
            }
        }
        
        public DateTime? LocalChangeTime
        {
            get
            {
                // Checking for null first keeps an unset timestamp from reaching the converter;
                // the getter then returns null.
                if ((this.ManagementObject["LocalChangeTime"] != null))
                {
                    // ToDateTime parses the DMTF form: 14 digits of year, month, day, hour, minute
                    // and second, a dot, six digits of microseconds, and a sign with a minute
                    // offset from UTC.
                    return ManagementDateTimeConverter.ToDateTime((this.ManagementObject["LocalChangeTime"] as string));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // ToDmtfDateTime turns the DateTime back into that DMTF text; a null value clears
                // the property.
                ManagementObject["LocalChangeTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }
        
        public DateTime? LocalCreationTime
        {
            get
            {
                if ((this.ManagementObject["LocalCreationTime"] != null))
                {
                    return ManagementDateTimeConverter.ToDateTime((this.ManagementObject["LocalCreationTime"] as string));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // Each setter writes only the in-memory object; no Put call exists in this class,
                // so changes stay local.
                ManagementObject["LocalCreationTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }
        
        public DateTime? LocalLastAccessTime
        {
            get
            {
                if ((this.ManagementObject["LocalLastAccessTime"] != null))
                {
                    // Read the same way as LocalChangeTime: null stays null, anything else goes
                    // through the DMTF parser.
                    return ManagementDateTimeConverter.ToDateTime((this.ManagementObject["LocalLastAccessTime"] as string));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                ManagementObject["LocalLastAccessTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }
        
        public DateTime? LocalLastWriteTime
        {
            get
            {
                if ((this.ManagementObject["LocalLastWriteTime"] != null))
                {
                    return ManagementDateTimeConverter.ToDateTime((this.ManagementObject["LocalLastWriteTime"] as string));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                ManagementObject["LocalLastWriteTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }
        
        public long? LocalSize
        {
            get
            {
                // as long? succeeds only if the value is boxed as exactly long; a value boxed as
                // ulong or uint gives null rather than a converted number.
                return (this.ManagementObject["LocalSize"] as long?);
            }
            set
            {
                // Writing null clears the property; a number is stored boxed as long.
                ManagementObject["LocalSize"] = value;
            }
        }
        
        /// <summary>
        /// The Original group mirrors the Local group property for property; only the WMI property
        /// names differ.
        /// </summary>
        public uint? OriginalAttributes
        {
            get
            {
                return (this.ManagementObject["OriginalAttributes"] as uint?);
            }
            set
            {
                ManagementObject["OriginalAttributes"] = value;
            }
        }
        
        public DateTime? OriginalChangeTime
        {
            get
            {
                if ((this.ManagementObject["OriginalChangeTime"] != null))
                {
                    return ManagementDateTimeConverter.ToDateTime((this.ManagementObject["OriginalChangeTime"] as string));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                ManagementObject["OriginalChangeTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }
        
        public DateTime? OriginalCreationTime
        {
            get
            {
                if ((this.ManagementObject["OriginalCreationTime"] != null))
                {
                    return ManagementDateTimeConverter.ToDateTime((this.ManagementObject["OriginalCreationTime"] as string));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                ManagementObject["OriginalCreationTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }
        
        public DateTime? OriginalLastAccessTime
        {
            get
            {
                if ((this.ManagementObject["OriginalLastAccessTime"] != null))
                {
                    return ManagementDateTimeConverter.ToDateTime((this.ManagementObject["OriginalLastAccessTime"] as string));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                ManagementObject["OriginalLastAccessTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }
        
        public DateTime? OriginalLastWriteTime
        {
            get
            {
                if ((this.ManagementObject["OriginalLastWriteTime"] != null))
                {
                    return ManagementDateTimeConverter.ToDateTime((this.ManagementObject["OriginalLastWriteTime"] as string));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                ManagementObject["OriginalLastWriteTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }
        
        public long? OriginalSize
        {
            get
            {
                return (this.ManagementObject["OriginalSize"] as long?);
            }
            set
            {
                ManagementObject["OriginalSize"] = value;
            }
        }
        
        /// <summary>
        /// The Remote group repeats the same six members with Remote-prefixed names.
        /// </summary>
        public uint? RemoteAttributes
        {
            get
            {
                return (this.ManagementObject["RemoteAttributes"] as uint?);
            }
            set
            {
                ManagementObject["RemoteAttributes"] = value;
            }
        }
        
        public DateTime? RemoteChangeTime
        {
            get
            {
                if ((this.ManagementObject["RemoteChangeTime"] != null))
                {
                    return ManagementDateTimeConverter.ToDateTime((this.ManagementObject["RemoteChangeTime"] as string));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                ManagementObject["RemoteChangeTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }
        
        public DateTime? RemoteCreationTime
        {
            get
            {
                if ((this.ManagementObject["RemoteCreationTime"] != null))
                {
                    return ManagementDateTimeConverter.ToDateTime((this.ManagementObject["RemoteCreationTime"] as string));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                ManagementObject["RemoteCreationTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }
        
        public DateTime? RemoteLastAccessTime
        {
            get
            {
                if ((this.ManagementObject["RemoteLastAccessTime"] != null))
                {
                    return ManagementDateTimeConverter.ToDateTime((this.ManagementObject["RemoteLastAccessTime"] as string));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                ManagementObject["RemoteLastAccessTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }
        
        public DateTime? RemoteLastWriteTime
        {
            get
            {
                if ((this.ManagementObject["RemoteLastWriteTime"] != null))
                {
                    return ManagementDateTimeConverter.ToDateTime((this.ManagementObject["RemoteLastWriteTime"] as string));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // A DateTime set here and read back passes through ToDmtfDateTime then ToDateTime,
                // so only the microseconds the DMTF text keeps survive the round trip.
                ManagementObject["RemoteLastWriteTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }
        
        public long? RemoteSize
        {
            get
            {
                return (this.ManagementObject["RemoteSize"] as long?);
            }
            set
            {
                ManagementObject["RemoteSize"] = value;
            }
        }

        public Win32_OfflineFilesFileSysInfo(ManagementObject obj)
        {
            // Stores obj without checking it; a null obj makes every getter and setter throw
            // NullReferenceException.
            ManagementObject = obj;
        }

        public static IList<Win32_OfflineFilesFileSysInfo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_OfflineFilesFileSysInfo> list = new List<Win32_OfflineFilesFileSysInfo>();
            // "." selects the local machine; another name, e.g. fs01, gives \\fs01\root\cimv2.
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connect throws if the computer or namespace cannot be reached, so no query runs
            // then.
            scope.Connect();

            string queryString = "select * from Win32_OfflineFilesFileSysInfo";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is raw WQL after " where ", e.g. "LocalSize > 0"; an empty or null
                // filter queries every instance.
                queryString = queryString + " where " + filter;
            }

            ObjectQuery objQuery = new ObjectQuery(queryString);
            using (var searcher = new ManagementObjectSearcher(scope, objQuery))
            {
                // new TimeSpan(0, connectTimeout, 0) reads the value as minutes: the default 20
                // gives 20 minutes for the search, which starts after Connect has already
                // finished.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                // The using blocks dispose the result collection and then the searcher once the
                // loop has wrapped every object.
                using (var results = searcher.Get())
                {
                    foreach (var baseObj in results)
                    {
                        // The explicit cast throws InvalidCastException for any result that is not
                        // a ManagementObject.
                        list.Add(new Win32_OfflineFilesFileSysInfo((ManagementObject)baseObj));
                    }
                }
            }
            // An empty result set returns an empty list, never null.
            return list;
        }
    }
}
