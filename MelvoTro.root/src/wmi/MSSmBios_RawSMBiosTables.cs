/*
 * Reads MSSmBios_RawSMBiosTables instances from Root\WMI and exposes their version bytes, size and
 * data array as typed properties. GetInstances connects, queries with an optional condition and
 * wraps each object. The searcher and its result collection are disposed when the loop ends. Every
 * property reads and writes through the wrapped ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Collections;

namespace MelvoTro.root.wmi
{
    public class MSSmBios_RawSMBiosTables
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        public MSSmBios_RawSMBiosTables(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSSmBios_RawSMBiosTables> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {

            List<MSSmBios_RawSMBiosTables> result = new List<MSSmBios_RawSMBiosTables>();
            var scope = new System.Management.ManagementScope($@"\\{computerName}\Root\WMI");
            // Connect throws if the machine or namespace cannot be reached, before any query text
            // is built.
            scope.Connect();

            string query_text = "select * from MSSmBios_RawSMBiosTables";

            if (!string.IsNullOrEmpty(filter))
            {
                query_text += " where " + filter;
            }

            var query = new System.Management.ObjectQuery(query_text);

            using (var searcher = new System.Management.ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                // Each object in the collection becomes one wrapper, in the order the searcher
                // returns them.
                using (var collection = searcher.Get())
                {
                    foreach (System.Management.ManagementObject obj in collection)
                    {
                        result.Add(new MSSmBios_RawSMBiosTables(obj));
                    }
                }
            }

            return result;
        }
        public bool? Active
        {
            get { return ManagementObject["Active"] as bool?; }
            set { ManagementObject["Active"] = value; }
        }
        public byte? DmiRevision
        {
            // as byte? works only when the boxed value is exactly a byte. A value boxed as another
            // integer type, for example an int 2, reads as null.
            get { return ManagementObject["DmiRevision"] as byte?; }
            set { ManagementObject["DmiRevision"] = value; }
        }
        public string InstanceName
        {
            get { return ManagementObject["InstanceName"] as string; }
            set { ManagementObject["InstanceName"] = value; }
        }
        public uint? Size
        {
            // Size is read separately from SMBiosData, and nothing here checks it against the
            // array's length.
            get { return ManagementObject["Size"] as uint?; }
            set { ManagementObject["Size"] = value; }
        }
        public byte?[] SMBiosData
        {
            // The conversion of the raw property into byte?[] is handed to the shared
            // CIM_VolatileStorage helper, so that helper's handling of missing values applies
            // here.
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SMBiosData"]); }
            set { ManagementObject["SMBiosData"] = value; }
        }
        public byte? SmbiosMajorVersion
        {
            get { return ManagementObject["SmbiosMajorVersion"] as byte?; }
            set { ManagementObject["SmbiosMajorVersion"] = value; }
        }
        public byte? SmbiosMinorVersion
        {
            get { return ManagementObject["SmbiosMinorVersion"] as byte?; }
            set { ManagementObject["SmbiosMinorVersion"] = value; }
        }
        public bool? Used20CallingMethod
        {
            get { return ManagementObject["Used20CallingMethod"] as bool?; }
            set { ManagementObject["Used20CallingMethod"] = value; }
        }
    }
}
