/*
 * Exposes the Win32_OfflineFilesHealth WMI class as typed properties over a wrapped
 * ManagementObject, and lists its instances from a machine's root\cimv2 namespace. Getters cast
 * the named property with as, so a null value, or one boxed as a different type, reads as null.
 * Setters change only the in-memory object, and nothing here writes it back with Put. GetInstances
 * builds a new scope and query on each call, applies the timeout to the searcher, and returns a
 * fresh list.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class Win32_OfflineFilesHealth
    {
        public ManagementObject ManagementObject { get; set; }

        public string LastSuccessfulSyncTime
        {
            get
            {
                return ManagementObject["LastSuccessfulSyncTime"] as string;
            }
            set
            {
                ManagementObject["LastSuccessfulSyncTime"] = value;
            }
        }

        public byte? LastSyncStatus
        {
            get
            {
                // The as cast succeeds only when the value is boxed exactly as a byte. A value
                // boxed as another integer type yields null rather than being converted.
                return ManagementObject["LastSyncStatus"] as byte?;
            }
            set
            {
                ManagementObject["LastSyncStatus"] = value;
            }
        }

        public string LastSyncTime
        {
            get
            {
                return ManagementObject["LastSyncTime"] as string;
            }
            set
            {
                ManagementObject["LastSyncTime"] = value;
            }
        }

        public bool? OfflineAccessEnabled
        {
            get
            {
                return ManagementObject["OfflineAccessEnabled"] as bool?;
            }
            set
            {
                ManagementObject["OfflineAccessEnabled"] = value;
            }
        }

        public bool? OnlineMode
        {
            get
            {
                return ManagementObject["OnlineMode"] as bool?;
            }
            set
            {
                ManagementObject["OnlineMode"] = value;
            }
        }

        public Win32_OfflineFilesHealth(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<Win32_OfflineFilesHealth> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<Win32_OfflineFilesHealth>();
            var managementScope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            managementScope.Connect();
            var queryStr = "select * from Win32_OfflineFilesHealth";
            // A null or empty filter leaves the bare select. Otherwise the text is appended
            // verbatim, so the filter "OnlineMode = TRUE" gives "select * from
            // Win32_OfflineFilesHealth where OnlineMode = TRUE".
            if (!string.IsNullOrEmpty(filter))
            {
                queryStr += " where " + filter;
            }
            var objectQuery = new ObjectQuery(queryStr);
            using (var objectSearcher = new ManagementObjectSearcher(managementScope, objectQuery))
            {
                // TimeSpan(0, connectTimeout, 0) reads the argument as minutes: the default 20
                // allows the query 20 minutes.
                objectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // Get runs the query. The collection and the searcher are disposed once the loop
                // ends, while the wrapped objects stay referenced by the list. A query with no
                // matches returns an empty list, not null.
                using (var objectCollection = objectSearcher.Get())
                {
                    foreach (ManagementObject obj in objectCollection)
                    {
                        result.Add(new Win32_OfflineFilesHealth(obj));
                    }
                }
            }
            return result;
        }
    }
}
