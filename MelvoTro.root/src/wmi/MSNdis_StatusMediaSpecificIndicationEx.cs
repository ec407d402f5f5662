/*
 * Wraps one WMI object of class MSNdis_StatusMediaSpecificIndicationEx from Root\WMI and exposes
 * its properties as typed nullable C# properties. Every accessor reads or writes the wrapped
 * ManagementObject by property name, so no other state exists. GetInstances connects to a machine,
 * runs a select with an optional where clause and wraps every returned object. Both byte-array
 * properties are produced by the CIM_VolatileStorage conversion helper.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;

    //Event registration name: MSNdis_StatusMediaSpecificIndicationEx [Dynamic , Provider , Locale(1033)]
    //Status MediaSpecificIndication Indication
    public class MSNdis_StatusMediaSpecificIndicationEx
    {
        /// <summary>
        /// Accessors dereference this without checks; it must be non-null before use.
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

        public Byte?[] NdisStatusMediaSpecificIndication
        {
            get
            {
                // as Byte?[] cannot convert a byte[] value, so the shared CIM_VolatileStorage
                // helper builds the Byte?[] result.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["NdisStatusMediaSpecificIndication"]);
            }
            set
            {
                ManagementObject["NdisStatusMediaSpecificIndication"] = value;
            }
        }

        public UInt32? NumberElements
        {
            get
            {
                // Returned independently; nothing here checks it against the byte array's length.
                return ManagementObject["NumberElements"] as UInt32?;
            }
            set
            {
                ManagementObject["NumberElements"] = value;
            }
        }

        public Byte?[] SECURITY_DESCRIPTOR
        {
            get
            {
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
        public MSNdis_StatusMediaSpecificIndicationEx(ManagementObject obj)
        {
            // obj is accepted even when null, and later accessors then throw.
            ManagementObject = obj;
        }

        public static System.Collections.Generic.IList<MSNdis_StatusMediaSpecificIndicationEx> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSNdis_StatusMediaSpecificIndicationEx> instances = new System.Collections.Generic.List<MSNdis_StatusMediaSpecificIndicationEx>();
            // Default computerName "." gives \\.\Root\WMI; a failed Connect throws to the caller.
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();

            string query = "select * from MSNdis_StatusMediaSpecificIndicationEx";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text is appended verbatim: Active = TRUE gives select * from
                // MSNdis_StatusMediaSpecificIndicationEx where Active = TRUE.
                query = query + " where " + filter;
            }

            ObjectQuery objectQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            // connectTimeout fills the minutes slot of TimeSpan, so the default 20 gives a
            // 20-minute query timeout that does not cover the earlier Connect.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject obj in searcher.Get())
            {
                instances.Add(new MSNdis_StatusMediaSpecificIndicationEx(obj));
            }

            // The list holds one wrapper per result and is empty, not null, when nothing matched.
            return instances;
        }
    }
}
