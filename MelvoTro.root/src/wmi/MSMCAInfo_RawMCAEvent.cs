/*
 * Wraps one WMI object of class MSMCAInfo_RawMCAEvent from Root\WMI and exposes its properties as
 * typed nullable C# properties. Each accessor reads or writes the wrapped ManagementObject by
 * name; the wrapper keeps nothing else. GetInstances connects to a machine, queries the class with
 * an optional where clause and wraps every result. Records is returned as an untyped object array,
 * and the security descriptor goes through the CIM_VolatileStorage conversion helper.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;

    //Event registration name: MSMCAInfo_RawMCAEvent [Dynamic , Provider , Locale(1033)]
    //Class that defines the event raised when a RawMCAEvent is generated. The Raw MCA Event can be used for debugging MCA/WHEA events if any of our built-in events don't have sufficient information.
    public class MSMCAInfo_RawMCAEvent
    {
        /// <summary>
        /// Must be non-null before any property is read or written, or a NullReferenceException
        /// follows.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public Boolean? Active
        {
            get
            {
                return ManagementObject["Active"] as Boolean?;
            }
            set
            {
                ManagementObject["Active"] = value;
            }
        }

        public UInt32? Count
        {
            get
            {
                return ManagementObject["Count"] as UInt32?;
            }
            set
            {
                ManagementObject["Count"] = value;
            }
        }

        public String InstanceName
        {
            get
            {
                return ManagementObject["InstanceName"] as String;
            }
            set
            {
                ManagementObject["InstanceName"] = value;
            }
        }

        public object[] Records
        {
            get
            {
                // The value is returned uncast per element; a value that is not an object array
                // gives null.
                return ManagementObject["Records"] as object[];
            }
            set
            {
                // Replaces the whole array on the in-memory object only; Put is never called here.
                ManagementObject["Records"] = value;
            }
        }

        public Byte?[] SECURITY_DESCRIPTOR
        {
            get
            {
                // as Byte?[] cannot convert a byte[] value, so the shared CIM_VolatileStorage
                // helper builds the Byte?[] result.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            }
            set
            {
                ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }

        public UInt64? TIME_CREATED
        {
            get
            {
                return ManagementObject["TIME_CREATED"] as UInt64?;
            }
            set
            {
                ManagementObject["TIME_CREATED"] = value;
            }
        }

        //Enables you to wrap an existing management object, so you can get access to the available properties
        public MSMCAInfo_RawMCAEvent(ManagementObject obj)
        {
            // No null check: a null obj is kept and makes later accessors throw.
            ManagementObject = obj;
        }

        public static System.Collections.Generic.IList<MSMCAInfo_RawMCAEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSMCAInfo_RawMCAEvent> instances = new System.Collections.Generic.List<MSMCAInfo_RawMCAEvent>();
            // Default computerName "." gives \\.\Root\WMI, the local machine.
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();

            string query = "select * from MSMCAInfo_RawMCAEvent";
            if (!string.IsNullOrEmpty(filter))
            {
                // filter is appended unchanged: Count = 1 gives select * from
                // MSMCAInfo_RawMCAEvent where Count = 1.
                query = query + " where " + filter;
            }

            ObjectQuery objectQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            // connectTimeout fills the minutes slot of TimeSpan, so the default 20 is 20 minutes;
            // it is set after Connect and so covers only the query.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject obj in searcher.Get())
            {
                instances.Add(new MSMCAInfo_RawMCAEvent(obj));
            }

            // With no matches the list is empty, not null.
            return instances;
        }
    }
}
