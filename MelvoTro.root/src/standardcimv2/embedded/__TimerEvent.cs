/*
 * Wraps a ManagementObject and exposes its NumFirings, SECURITY_DESCRIPTOR, TIME_CREATED and
 * TimerId properties, each read and written by name on the wrapped object at the moment of access.
 * GetInstances connects to Root\StandardCimv2\embedded on the given computer, selects __TimerEvent
 * objects that match an optional where condition, and returns them as wrappers.
 */
using System;
using System.Collections.Generic;
using System.Management;

// ReSharper disable once CheckNamespace
namespace MelvoTro.root.standardcimv2.embedded
{
    // ReSharper disable InconsistentNaming
    public class __TimerEvent
    {
        public ManagementObject ManagementObject { get; set; }

        public uint? NumFirings
        {
            // Returns null when the property is unset or is not stored as a uint, so check
            // HasValue before use.
            get { return ManagementObject["NumFirings"] as uint?; }
            set { ManagementObject["NumFirings"] = value; }
        }

        public byte?[] SECURITY_DESCRIPTOR
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]); }
            set { ManagementObject["SECURITY_DESCRIPTOR"] = value; }
        }

        public ulong? TIME_CREATED
        {
            get { return ManagementObject["TIME_CREATED"] as ulong?; }
            set { ManagementObject["TIME_CREATED"] = value; }
        }

        public string TimerId
        {
            // Non-string values read as null.
            get { return ManagementObject["TimerId"] as string; }
            set { ManagementObject["TimerId"] = value; }
        }

        public __TimerEvent(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<__TimerEvent> GetInstances(
            string computerName = ".",
            string filter = "", int connectTimeout = 20)
        {
            var items = new List<__TimerEvent>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\StandardCimv2\\embedded");
            scope.Connect();

            var query = "select * from __TimerEvent";
            // For example, the filter "TimerId = 'T1'" yields select * from __TimerEvent where
            // TimerId = 'T1'.
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;

            ObjectQuery objQuery = new ObjectQuery(query);
            ManagementObjectSearcher srch = new ManagementObjectSearcher(scope, objQuery);
            // TimeSpan(0, connectTimeout, 0) treats the argument as minutes.
            srch.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject instance in srch.Get())
            {
                items.Add(new __TimerEvent(instance));
            }

            return items;
        }
    }
}
