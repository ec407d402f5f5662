/*
 * Wraps instances of the storage health-status change event class from
 * Root\Microsoft\Windows\Storage and exposes previous and current health status alongside the
 * shared event fields. GetInstances connects, queries with an optional where clause and wraps each
 * result in order. Every property reads from or writes to the held ManagementObject. Nullable
 * numbers are converted by unboxing, and the event time is converted between DMTF strings and
 * DateTime in both directions.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    public class MSFT_StorageHealthStatusChangeEvent
    {
        public ManagementObject ManagementObject
        {
            get; set;
        }

        public uint? CurrentHealthStatus
        {
            // An unset value reads as null. The stored value must be boxed as uint or the unboxing
            // throws. The numeric code is passed through uninterpreted.
            get { return (uint?)ManagementObject["CurrentHealthStatus"]; }
            set { ManagementObject["CurrentHealthStatus"] = value; }
        }

        public string Description
        {
            // Direct cast: null stays null, and any non-string value throws InvalidCastException.
            get { return (string)ManagementObject["Description"]; }
            set { ManagementObject["Description"] = value; }
        }

        public DateTime? EventTime
        {
            get 
            {
                // A missing time reads as null instead of reaching the DMTF parser, which would
                // reject it.
                if (ManagementObject["EventTime"] != null)
                    return ManagementDateTimeConverter.ToDateTime((string)ManagementObject["EventTime"]);
                else
                    return null;
            }
            // Writes round-trip with the getter: a DateTime becomes a DMTF string via
            // ToDmtfDateTime, and null clears the property.
            set { ManagementObject["EventTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }

        public uint? PerceivedSeverity
        {
            get { return (uint?)ManagementObject["PerceivedSeverity"]; }
            set { ManagementObject["PerceivedSeverity"] = value; }
        }

        public uint? PreviousHealthStatus
        {
            // Read the same way as CurrentHealthStatus: null when unset, and an exception if the
            // value is not boxed as uint.
            get { return (uint?)ManagementObject["PreviousHealthStatus"]; }
            set { ManagementObject["PreviousHealthStatus"] = value; }
        }

        public string SourceClassName
        {
            get { return (string)ManagementObject["SourceClassName"]; }
            set { ManagementObject["SourceClassName"] = value; }
        }

        public object SourceInstance
        {
            // Passed through unconverted, so callers cast the result themselves.
            get { return ManagementObject["SourceInstance"]; }
            set { ManagementObject["SourceInstance"] = value; }
        }

        public string SourceNamespace
        {
            get { return (string)ManagementObject["SourceNamespace"]; }
            set { ManagementObject["SourceNamespace"] = value; }
        }

        public string SourceObjectId
        {
            get { return (string)ManagementObject["SourceObjectId"]; }
            set { ManagementObject["SourceObjectId"] = value; }
        }

        public string SourceServer
        {
            get { return (string)ManagementObject["SourceServer"]; }
            set { ManagementObject["SourceServer"] = value; }
        }

        public string SourceUniqueId
        {
            get { return (string)ManagementObject["SourceUniqueId"]; }
            set { ManagementObject["SourceUniqueId"] = value; }
        }

        public string StorageSubsystemObjectId
        {
            get { return (string)ManagementObject["StorageSubsystemObjectId"]; }
            set { ManagementObject["StorageSubsystemObjectId"] = value; }
        }

        public string StorageSubsystemUniqueId
        {
            get { return (string)ManagementObject["StorageSubsystemUniqueId"]; }
            set { ManagementObject["StorageSubsystemUniqueId"] = value; }
        }


        public MSFT_StorageHealthStatusChangeEvent(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSFT_StorageHealthStatusChangeEvent> GetInstances(string computerName = ".",
                                                            string filter = "",
                                                            int connectTimeout = 20)
        {
            List<MSFT_StorageHealthStatusChangeEvent> instances = new List<MSFT_StorageHealthStatusChangeEvent>();
            
            // The default "." resolves to the local machine's Root\Microsoft\Windows\Storage
            // namespace.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect();
            
            var queryString = "select * from MSFT_StorageHealthStatusChangeEvent";
            if(!string.IsNullOrEmpty(filter))
            {
                // Any non-empty filter is appended unchanged as the where clause.
                queryString += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryString);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
            {
                // The second TimeSpan argument is minutes, so the default 20 gives a 20-minute
                // search timeout.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                {
                    foreach (var result in results)
                    {
                        instances.Add(new MSFT_StorageHealthStatusChangeEvent((ManagementObject)result));
                    }
                }
            }
            return instances;
        }

    }
}
