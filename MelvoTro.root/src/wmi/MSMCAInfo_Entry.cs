/*
 * Wraps MSMCAInfo_Entry instances from root\WMI with typed access to Data and Length, and
 * GetInstances queries the namespace and wraps each result. Data is the one property that converts
 * through a helper in the cimv2 namespace instead of a plain as cast.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    /// <summary>
    /// <para>MSMCAInfo_Entry</para>
    /// <para>SupportsCreate: False </para>
    /// <para>SupportsDelete: False </para>
    /// <para>SupportsGetInstance: False </para>
    /// </summary>
    public class MSMCAInfo_Entry
    {
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }

        /// <summary>
        /// <para>Data</para>
        /// <para>Data</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<byte>[] Data
        {
            // The raw "Data" value is handed to CIM_VolatileStorage.ToNullableByteArray. How this
            // getter treats null or unexpected types therefore follows that helper, not the
            // as-cast rule the other properties use.
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["Data"]); }
            // The setter stores the Nullable<byte>[] as given, without converting it back through
            // the helper.
            set { ManagementObject["Data"] = value; }
        }
        
        /// <summary>
        /// <para>Length</para>
        /// <para>Length</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<uint> Length
        {
            // Returns null when the value is missing or is not boxed as a uint.
            get { return ManagementObject["Length"] as System.Nullable<uint>; }
            set { ManagementObject["Length"] = value; }
        }

        public MSMCAInfo_Entry(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static System.Collections.Generic.IList<MSMCAInfo_Entry> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSMCAInfo_Entry> listOfInstances = new System.Collections.Generic.List<MSMCAInfo_Entry>();
            // The scope path is "\\" + computerName + "\Root\WMI", so the default "." gives
            // \\.\Root\WMI, the local machine.
            var connection = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            connection.Connect();
            var query = new System.Management.ObjectQuery(@"select * from MSMCAInfo_Entry" + (string.IsNullOrEmpty(filter)?string.Empty:" where " + filter));
            using (var searcher = new System.Management.ManagementObjectSearcher(connection, query){Options = {Timeout = new System.TimeSpan(0, connectTimeout, 0)}})
            {
                foreach (System.Management.ManagementObject queryObj in searcher.Get())
                {
                    listOfInstances.Add(new MSMCAInfo_Entry(queryObj));
                }
            }
            return listOfInstances;
        }
    }
}
