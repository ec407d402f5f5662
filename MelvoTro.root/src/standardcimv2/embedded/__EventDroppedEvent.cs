/*
 * Exposes the Event, IntendedConsumer, SECURITY_DESCRIPTOR and TIME_CREATED properties of a
 * wrapped ManagementObject. The object passed to the constructor is the only state, and every
 * accessor goes through its string indexer. GetInstances queries __EventDroppedEvent in
 * Root\StandardCimv2\embedded on a named machine and wraps each result.
 */
using System;
using System.Collections.Generic;
using System.Management;

// ReSharper disable once CheckNamespace
namespace MelvoTro.root.standardcimv2.embedded
{
    // ReSharper disable InconsistentNaming
    public class __EventDroppedEvent
    {
        public ManagementObject ManagementObject { get; set; }

        public object Event
        {
            get { return ManagementObject["Event"]; }
            set { ManagementObject["Event"] = value; }
        }

        public string IntendedConsumer
        {
            get { return ManagementObject["IntendedConsumer"] as string; }
            set { ManagementObject["IntendedConsumer"] = value; }
        }

        public byte?[] SECURITY_DESCRIPTOR
        {
            // Reading passes the raw value through CIM_VolatileStorage.ToNullableByteArray in the
            // cimv2 namespace, while writing stores the byte?[] unchanged, so get and set take
            // different paths.
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]); }
            set { ManagementObject["SECURITY_DESCRIPTOR"] = value; }
        }

        public ulong? TIME_CREATED
        {
            get { return ManagementObject["TIME_CREATED"] as ulong?; }
            set { ManagementObject["TIME_CREATED"] = value; }
        }

        public __EventDroppedEvent(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<__EventDroppedEvent> GetInstances(
            string computerName = ".",
            string filter = "", int connectTimeout = 20)
        {
            var items = new List<__EventDroppedEvent>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\StandardCimv2\\embedded");
            scope.Connect();

            var query = "select * from __EventDroppedEvent";
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;

            ObjectQuery objQuery = new ObjectQuery(query);
            ManagementObjectSearcher srch = new ManagementObjectSearcher(scope, objQuery);
            srch.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Get runs the query, and each yielded object becomes one wrapper; when nothing
            // matches, the method returns an empty list rather than null.
            foreach (ManagementObject instance in srch.Get())
            {
                items.Add(new __EventDroppedEvent(instance));
            }

            return items;
        }
    }
}
