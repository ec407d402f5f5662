/*
 * Wraps a ManagementObject and exposes seven of its properties through typed accessors: ErrorCode
 * and TIME_CREATED as nullable numbers, ErrorDescription and IntendedConsumer as strings,
 * ErrorObject and Event as raw objects, and SECURITY_DESCRIPTOR through a conversion helper.
 * GetInstances connects to Root\StandardCimv2\embedded, queries __ConsumerFailureEvent with an
 * optional where filter, and collects a wrapper for each match into a list.
 */
using System;
using System.Collections.Generic;
using System.Management;

// ReSharper disable once CheckNamespace
namespace MelvoTro.root.standardcimv2.embedded
{
    // ReSharper disable InconsistentNaming
    public class __ConsumerFailureEvent
    {
        public ManagementObject ManagementObject { get; set; }

        public uint? ErrorCode
        {
            // Yields null if the property is null or if its stored value is not a boxed uint;
            // assigning null writes null to the property.
            get { return ManagementObject["ErrorCode"] as uint?; }
            set { ManagementObject["ErrorCode"] = value; }
        }

        public string ErrorDescription
        {
            // The as cast turns any non-string value into null rather than throwing.
            get { return ManagementObject["ErrorDescription"] as string; }
            set { ManagementObject["ErrorDescription"] = value; }
        }

        public object ErrorObject
        {
            get { return ManagementObject["ErrorObject"]; }
            set { ManagementObject["ErrorObject"] = value; }
        }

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
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]); }
            set { ManagementObject["SECURITY_DESCRIPTOR"] = value; }
        }

        public ulong? TIME_CREATED
        {
            get { return ManagementObject["TIME_CREATED"] as ulong?; }
            set { ManagementObject["TIME_CREATED"] = value; }
        }

        public __ConsumerFailureEvent(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<__ConsumerFailureEvent> GetInstances(
            string computerName = ".",
            string filter = "", int connectTimeout = 20)
        {
            var items = new List<__ConsumerFailureEvent>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\StandardCimv2\\embedded");
            // Because the connection is made first, an unreachable machine or namespace fails
            // here, before the query is built.
            scope.Connect();

            var query = "select * from __ConsumerFailureEvent";
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;

            ObjectQuery objQuery = new ObjectQuery(query);
            ManagementObjectSearcher srch = new ManagementObjectSearcher(scope, objQuery);
            // TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes, so the
            // default of 20 gives a 20-minute search timeout.
            srch.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject instance in srch.Get())
            {
                items.Add(new __ConsumerFailureEvent(instance));
            }

            return items;
        }
    }
}
