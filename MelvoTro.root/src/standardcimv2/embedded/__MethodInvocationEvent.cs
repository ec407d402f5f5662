/*
 * Presents six properties of a wrapped ManagementObject through typed accessors: Method as a
 * string, Parameters and TargetInstance as raw objects, PreCall as a nullable bool, TIME_CREATED
 * as a nullable ulong, and SECURITY_DESCRIPTOR through a conversion helper. GetInstances connects
 * to Root\StandardCimv2\embedded, queries __MethodInvocationEvent with an optional where clause
 * and wraps each returned object.
 */
using System;
using System.Collections.Generic;
using System.Management;

// ReSharper disable once CheckNamespace
namespace MelvoTro.root.standardcimv2.embedded
{
    // ReSharper disable InconsistentNaming
    public class __MethodInvocationEvent
    {
        public ManagementObject ManagementObject { get; set; }

        public string Method
        {
            // Any value that is not a string reads as null.
            get { return ManagementObject["Method"] as string; }
            set { ManagementObject["Method"] = value; }
        }

        public object Parameters
        {
            get { return ManagementObject["Parameters"]; }
            set { ManagementObject["Parameters"] = value; }
        }

        public bool? PreCall
        {
            // Reads null unless the stored value is a boxed bool; setting null writes null to the
            // property.
            get { return ManagementObject["PreCall"] as bool?; }
            set { ManagementObject["PreCall"] = value; }
        }

        public byte?[] SECURITY_DESCRIPTOR
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]); }
            set { ManagementObject["SECURITY_DESCRIPTOR"] = value; }
        }

        public object TargetInstance
        {
            get { return ManagementObject["TargetInstance"]; }
            set { ManagementObject["TargetInstance"] = value; }
        }

        public ulong? TIME_CREATED
        {
            get { return ManagementObject["TIME_CREATED"] as ulong?; }
            set { ManagementObject["TIME_CREATED"] = value; }
        }

        public __MethodInvocationEvent(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<__MethodInvocationEvent> GetInstances(
            string computerName = ".",
            string filter = "", int connectTimeout = 20)
        {
            var items = new List<__MethodInvocationEvent>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\StandardCimv2\\embedded");
            // A connection failure throws here, so no searcher is created and no list is returned.
            scope.Connect();

            var query = "select * from __MethodInvocationEvent";
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;

            ObjectQuery objQuery = new ObjectQuery(query);
            ManagementObjectSearcher srch = new ManagementObjectSearcher(scope, objQuery);
            // The value is in minutes, not seconds: the default of 20 yields a TimeSpan of
            // 00:20:00.
            srch.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject instance in srch.Get())
            {
                // Each wrapper holds the enumerated ManagementObject directly.
                items.Add(new __MethodInvocationEvent(instance));
            }

            return items;
        }
    }
}
