/*
 * Lists HeapSubsegmentInitialize records from Root\WMI, optionally filtered, and exposes five
 * properties of each through accessors on the wrapped ManagementObject. BlockCount and BlockSize
 * pass through as object, while AffinityIndex, HeapHandle and SubSegment are converted to uint?.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class HeapSubsegmentInitialize
    {
        public ManagementObject ManagementObject { get; set; }

        public uint? AffinityIndex
        {
            // Reads as null when the value is null or boxed as any type other than uint.
            get { return ManagementObject["AffinityIndex"] as uint?; }
            set { ManagementObject["AffinityIndex"] = value; }
        }

        /// <summary>
        /// BlockCount and BlockSize are both returned untyped, so the caller chooses the cast. A
        /// null value is passed through as is.
        /// </summary>
        public object BlockCount
        {
            get { return ManagementObject["BlockCount"]; }
            set { ManagementObject["BlockCount"] = value; }
        }

        public object BlockSize
        {
            get { return ManagementObject["BlockSize"]; }
            set { ManagementObject["BlockSize"] = value; }
        }

        public uint? HeapHandle
        {
            get { return ManagementObject["HeapHandle"] as uint?; }
            set { ManagementObject["HeapHandle"] = value; }
        }

        public uint? SubSegment
        {
            // Same "as uint?" rule: a SubSegment boxed as a wider type reads as null, not as a
            // truncated number.
            get { return ManagementObject["SubSegment"] as uint?; }
            set { ManagementObject["SubSegment"] = value; }
        }

        public HeapSubsegmentInitialize(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<HeapSubsegmentInitialize> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<HeapSubsegmentInitialize>();

            var scope = new ManagementScope($"\\\\{computerName}\\Root\\WMI");
            scope.Connect();

            string wql = "select * from HeapSubsegmentInitialize";

            if (!string.IsNullOrEmpty(filter))
            {
                wql = $"{wql} where {filter}";
            }

            var objectQuery = new ObjectQuery(wql);
            var objectSearcher = new ManagementObjectSearcher(scope, objectQuery);
            objectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Each returned object becomes one wrapper. A query matching nothing gives an empty
            // list.
            foreach (ManagementObject mObj in objectSearcher.Get())
            {
                instances.Add(new HeapSubsegmentInitialize(mObj));
            }

            return instances;
        }
    }
}
