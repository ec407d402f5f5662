/*
 * Wraps instances of the storage departure event class from the Root\Microsoft\Windows\Storage
 * namespace and exposes its event fields as typed properties over the held ManagementObject.
 * GetInstances connects, runs a select with an optional where clause and wraps each result. Reads
 * convert the stored WMI values on every access, and writes store values back into the same
 * object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    public class MSFT_StorageDepartureEvent
    {
        public ManagementObject ManagementObject
        {
            get; set;
        }

        public string Description
        {
            // The direct cast returns null for a null value but throws InvalidCastException if the
            // stored value is not a string.
            get { return (string)ManagementObject["Description"]; }
            set { ManagementObject["Description"] = value; }
        }

        public DateTime? EventTime
        {
            get 
            {
                // A null EventTime yields null. Otherwise ManagementDateTimeConverter parses the
                // stored string as a DMTF datetime and throws if the string is not in that form.
                if (ManagementObject["EventTime"] != null)
                    return ManagementDateTimeConverter.ToDateTime((string)ManagementObject["EventTime"]);
                else
                    return null;
            }
            set { ManagementObject["EventTime"] = value; }
        }

        public uint? PerceivedSeverity
        {
            // Unboxing to uint? gives null when the value is unset and throws if the value is
            // boxed as another numeric type.
            get { return (uint?)ManagementObject["PerceivedSeverity"]; }
            set { ManagementObject["PerceivedSeverity"] = value; }
        }

        public string SourceClassName
        {
            get { return (string)ManagementObject["SourceClassName"]; }
            set { ManagementObject["SourceClassName"] = value; }
        }

        public object SourceInstance
        {
            // Returned as stored, without any conversion.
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

        public string StorageSubsystemObjectId
        {
            get { return (string)ManagementObject["StorageSubsystemObjectId"]; }
            set { ManagementObject["StorageSubsystemObjectId"] = value; }
        }


        public MSFT_StorageDepartureEvent(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSFT_StorageDepartureEvent> GetInstances(string computerName = ".",
                                                            string filter = "",
                                                            int connectTimeout = 20)
        {
            List<MSFT_StorageDepartureEvent> instances = new List<MSFT_StorageDepartureEvent>();
            
            // The "." default targets the local machine. Connect runs first, so an unreachable
            // namespace fails before the query is built.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect();
            
            var queryString = "select * from MSFT_StorageDepartureEvent";
            if(!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryString);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
            {
                // connectTimeout is in minutes, so the default 20 becomes a 20-minute search
                // timeout.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                {
                    foreach (var result in results)
                    {
                        instances.Add(new MSFT_StorageDepartureEvent((ManagementObject)result));
                    }
                }
            }
            return instances;
        }

    }
}
