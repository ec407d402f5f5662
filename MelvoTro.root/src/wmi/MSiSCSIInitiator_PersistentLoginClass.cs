/*
 * Wraps instances of the WMI class MSiSCSIInitiator_PersistentLoginClass from Root\WMI. Scalar
 * properties are cast to string, uint?, bool? or ulong?, while LoginOptions, Mappings and
 * TargetPortal are returned as untyped objects for the caller to interpret. GetInstances connects,
 * runs select * with an optional WQL condition and wraps each result; all accessors then work on
 * that ManagementObject.
 */
namespace MelvoTro.root.wmi
    {
    using System.Collections.Generic;
    using System.Management;
    using System;

    public class MSiSCSIInitiator_PersistentLoginClass
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        public string InitiatorInstance
        {
            get
            {
                // The as string cast gives null both for a missing value and for a value that is
                // not a string.
                return ManagementObject["InitiatorInstance"] as string;
            }
            set
            {
                ManagementObject["InitiatorInstance"] = value;
            }
        }
        public uint? InitiatorPortNumber
        {
            get
            {
                return ManagementObject["InitiatorPortNumber"] as uint?;
            }
            set
            {
                ManagementObject["InitiatorPortNumber"] = value;
            }
        }
        public bool? IsInformationalSession
        {
            get
            {
                return ManagementObject["IsInformationalSession"] as bool?;
            }
            set
            {
                ManagementObject["IsInformationalSession"] = value;
            }
        }
        public object LoginOptions
        {
            get
            {
                // The value is returned without a cast, so the caller receives whatever object the
                // indexer gives, null included, and must check its type before use.
                return ManagementObject["LoginOptions"];
            }
            set
            {
                ManagementObject["LoginOptions"] = value;
            }
        }
        public object Mappings
        {
            get
            {
                return ManagementObject["Mappings"];
            }
            set
            {
                ManagementObject["Mappings"] = value;
            }
        }
        public ulong? SecurityFlags
        {
            get
            {
                // SecurityFlags is read as ulong?. A value boxed as any other integer type comes
                // back as null, and no flag bits are decoded here.
                return ManagementObject["SecurityFlags"] as ulong?;
            }
            set
            {
                ManagementObject["SecurityFlags"] = value;
            }
        }
        public string TargetName
        {
            get
            {
                return ManagementObject["TargetName"] as string;
            }
            set
            {
                ManagementObject["TargetName"] = value;
            }
        }
        public object TargetPortal
        {
            get
            {
                return ManagementObject["TargetPortal"];
            }
            set
            {
                // The setter takes any object with no type check here.
                ManagementObject["TargetPortal"] = value;
            }
        }
        public MSiSCSIInitiator_PersistentLoginClass(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<MSiSCSIInitiator_PersistentLoginClass> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSiSCSIInitiator_PersistentLoginClass> result = new List<MSiSCSIInitiator_PersistentLoginClass>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            // Connect runs before the query is built, so an unreachable host or a refused
            // connection throws before any search starts.
            scope.Connect();

            string condition = "select * from MSiSCSIInitiator_PersistentLoginClass";
            if (!string.IsNullOrEmpty(filter))
                condition += " where " + filter;

            ObjectQuery q = new ObjectQuery(condition);
            var s = new ManagementObjectSearcher(scope, q);
            s.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject wmiObj in s.Get())
                result.Add(new MSiSCSIInitiator_PersistentLoginClass(wmiObj));
            // The list is filled completely before it is returned, and an empty query result gives
            // an empty list.
            return result;
        }
    }
}
