/*
 * Wraps WMI __Win32Provider objects from Root\StandardCimv2\embedded, mapping each property of the
 * ManagementObject to a typed C# property by name. Strings, booleans and integers are read with as
 * casts that return null for a missing value or one of another type. The three timeout properties
 * are the exception: each parses a DMTF interval string into a TimeSpan and returns its ticks as a
 * DateTime. GetInstances connects, selects with an optional WQL condition and wraps each result;
 * setters change only the in-memory object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.standardcimv2.embedded
{
    public class __Win32Provider
    {
        /// <summary>
        /// The single backing WMI object; every accessor below dereferences it, so it must be
        /// non-null.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public string ClientLoadableCLSID
        {
            get
            {
                // Returned as stored; null when unset or not a string.
                return ManagementObject["ClientLoadableCLSID"] as string;
            }
            set
            {
                ManagementObject["ClientLoadableCLSID"] = value;
            }
        }

        public string CLSID
        {
            get
            {
                return ManagementObject["CLSID"] as string;
            }
            set
            {
                ManagementObject["CLSID"] = value;
            }
        }

        public int? Concurrency
        {
            get
            {
                // Reads as null unless the stored value is a boxed int.
                return ManagementObject["Concurrency"] as int?;
            }
            set
            {
                ManagementObject["Concurrency"] = value;
            }
        }

        public string DefaultMachineName
        {
            get
            {
                return ManagementObject["DefaultMachineName"] as string;
            }
            set
            {
                ManagementObject["DefaultMachineName"] = value;
            }
        }

        public bool? Enabled
        {
            get
            {
                return ManagementObject["Enabled"] as bool?;
            }
            set
            {
                ManagementObject["Enabled"] = value;
            }
        }

        public string HostingModel
        {
            get
            {
                return ManagementObject["HostingModel"] as string;
            }
            set
            {
                ManagementObject["HostingModel"] = value;
            }
        }

        public int? ImpersonationLevel
        {
            get
            {
                // The as int? cast keeps only a boxed int; other numeric boxings read as null.
                return ManagementObject["ImpersonationLevel"] as int?;
            }
            set
            {
                ManagementObject["ImpersonationLevel"] = value;
            }
        }

        public int? InitializationReentrancy
        {
            get
            {
                return ManagementObject["InitializationReentrancy"] as int?;
            }
            set
            {
                ManagementObject["InitializationReentrancy"] = value;
            }
        }

        public DateTime? InitializationTimeoutInterval
        {
            get
            {
                // A null value returns null before the interval parser runs.
                if (ManagementObject["InitializationTimeoutInterval"] != null)
                {
                    // The DMTF interval is parsed to a TimeSpan and its ticks are reused as a
                    // DateTime, so an interval of 30 seconds reads as DateTime.MinValue plus 30
                    // seconds (Ticks 300,000,000); use .TimeOfDay or .Ticks to get the duration
                    // back.
                    return new DateTime(ManagementDateTimeConverter.ToTimeSpan(ManagementObject["InitializationTimeoutInterval"] as string).Ticks);
                }
                else
                    return null;
            }
            set
            {
                ManagementObject["InitializationTimeoutInterval"] = value;
            }
        }

        public bool? InitializeAsAdminFirst
        {
            get
            {
                return ManagementObject["InitializeAsAdminFirst"] as bool?;
            }
            set
            {
                ManagementObject["InitializeAsAdminFirst"] = value;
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

        public DateTime? OperationTimeoutInterval
        {
            get
            {
                // Same conversion as InitializationTimeoutInterval: the interval's ticks become a
                // DateTime counted from DateTime.MinValue.
                if (ManagementObject["OperationTimeoutInterval"] != null)
                {
                    return new DateTime(ManagementDateTimeConverter.ToTimeSpan(ManagementObject["OperationTimeoutInterval"] as string).Ticks);
                }
                else
                    return null;
            }
            set
            {
                ManagementObject["OperationTimeoutInterval"] = value;
            }
        }

        public bool? PerLocaleInitialization
        {
            get
            {
                return ManagementObject["PerLocaleInitialization"] as bool?;
            }
            set
            {
                ManagementObject["PerLocaleInitialization"] = value;
            }
        }

        public bool? PerUserInitialization
        {
            get
            {
                return ManagementObject["PerUserInitialization"] as bool?;
            }
            set
            {
                ManagementObject["PerUserInitialization"] = value;
            }
        }

        public bool? Pure
        {
            get
            {
                return ManagementObject["Pure"] as bool?;
            }
            set
            {
                ManagementObject["Pure"] = value;
            }
        }

        public string SecurityDescriptor
        {
            get
            {
                // The descriptor is handled as a plain string here, with no parsing.
                return ManagementObject["SecurityDescriptor"] as string;
            }
            set
            {
                ManagementObject["SecurityDescriptor"] = value;
            }
        }

        public bool? SupportsExplicitShutdown
        {
            get
            {
                return ManagementObject["SupportsExplicitShutdown"] as bool?;
            }
            set
            {
                ManagementObject["SupportsExplicitShutdown"] = value;
            }
        }

        public bool? SupportsExtendedStatus
        {
            get
            {
                return ManagementObject["SupportsExtendedStatus"] as bool?;
            }
            set
            {
                ManagementObject["SupportsExtendedStatus"] = value;
            }
        }

        public bool? SupportsQuotas
        {
            get
            {
                return ManagementObject["SupportsQuotas"] as bool?;
            }
            set
            {
                ManagementObject["SupportsQuotas"] = value;
            }
        }

        public bool? SupportsSendStatus
        {
            get
            {
                return ManagementObject["SupportsSendStatus"] as bool?;
            }
            set
            {
                ManagementObject["SupportsSendStatus"] = value;
            }
        }

        public bool? SupportsShutdown
        {
            get
            {
                return ManagementObject["SupportsShutdown"] as bool?;
            }
            set
            {
                ManagementObject["SupportsShutdown"] = value;
            }
        }

        public bool? SupportsThrottling
        {
            get
            {
                return ManagementObject["SupportsThrottling"] as bool?;
            }
            set
            {
                ManagementObject["SupportsThrottling"] = value;
            }
        }

        public DateTime? UnloadTimeout
        {
            get
            {
                // Null returns null; otherwise the parsed interval is returned as ticks from
                // DateTime.MinValue, e.g. a 2-minute interval reads as 00:02:00 on that first day.
                if (ManagementObject["UnloadTimeout"] != null)
                {
                    return new DateTime(ManagementDateTimeConverter.ToTimeSpan(ManagementObject["UnloadTimeout"] as string).Ticks);
                }
                else
                    return null;
            }
            set
            {
                ManagementObject["UnloadTimeout"] = value;
            }
        }

        public uint? Version
        {
            get
            {
                // Reads as null when Version is unset or not boxed as uint.
                return ManagementObject["Version"] as uint?;
            }
            set
            {
                ManagementObject["Version"] = value;
            }
        }

        /// <summary>
        /// Stores obj without validation; a null shows up only when a property is first used.
        /// </summary>
        public __Win32Provider(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns one wrapper per __Win32Provider on computerName ('.' is local), in the order the
        /// searcher yields them; the list is empty when none match.
        /// </summary>
        public static IList<__Win32Provider> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<__Win32Provider> list = new List<__Win32Provider>();
            ManagementScope scope = new ManagementScope($@"\\{computerName}\Root\StandardCimv2\embedded");
            // Connection failures throw here, before the query is built or run.
            scope.Connect();
            string queryStr = @"select * from __Win32Provider";
            if (!string.IsNullOrEmpty(filter))
            {
                // filter goes in unchanged after where, e.g. "Enabled = true" gives select * from
                // __Win32Provider where Enabled = true.
                queryStr += @" where " + filter;
            }
            ObjectQuery query = new ObjectQuery(queryStr);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // The second TimeSpan argument is minutes, so the default of 20 lets the query run for
            // up to 20 minutes; Connect above is not limited by it.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
            {
                list.Add(new __Win32Provider(item));
            }
            return list;
        }
    }
}
