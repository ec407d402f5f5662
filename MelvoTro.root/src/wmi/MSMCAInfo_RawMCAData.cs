/*
 * Wraps MSMCAInfo_RawMCAData instances from root\WMI, exposing Active, Count, InstanceName and
 * Records as typed views over the wrapped ManagementObject. GetInstances connects, runs a select
 * with an optional where clause, and wraps each result in the order the searcher returns them.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    /// <summary>
    /// <para>MSMCAInfo_RawMCAData</para>
    /// <para>SupportsCreate: False </para>
    /// <para>SupportsDelete: False </para>
    /// <para>SupportsGetInstance: False </para>
    /// </summary>
    public class MSMCAInfo_RawMCAData
    {
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }

        /// <summary>
        /// <para>Active</para>
        /// <para>Boolean indicating if the instance is active or not.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<bool> Active
        {
            get { return ManagementObject["Active"] as System.Nullable<bool>; }
            set { ManagementObject["Active"] = value; }
        }
        
        /// <summary>
        /// <para>Count</para>
        /// <para>Count</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<uint> Count
        {
            // Count is read independently of Records; nothing here checks that it matches the
            // length of the Records array.
            get { return ManagementObject["Count"] as System.Nullable<uint>; }
            set { ManagementObject["Count"] = value; }
        }
        
        /// <summary>
        /// <para>InstanceName</para>
        /// <para>InstanceName</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public string InstanceName
        {
            get { return ManagementObject["InstanceName"] as string; }
            set { ManagementObject["InstanceName"] = value; }
        }
        
        /// <summary>
        /// <para>Records</para>
        /// <para>Records</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public object[] Records
        {
            // Records comes back as object[] only when the stored value is an array with
            // reference-typed elements; for any other value the as cast yields null.
            get { return ManagementObject["Records"] as object[]; }
            set { ManagementObject["Records"] = value; }
        }
        /// <summary>
        /// The constructor stores obj without a check, so passing null makes every later property
        /// access throw NullReferenceException.
        /// </summary>
        public MSMCAInfo_RawMCAData(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

    public static System.Collections.Generic.IList<MSMCAInfo_RawMCAData> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSMCAInfo_RawMCAData> listOfInstances = new System.Collections.Generic.List<MSMCAInfo_RawMCAData>();
            var connection = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect runs before the query is built, so an unreachable computerName throws here
            // and no partial list is returned.
            connection.Connect();
            var query = new System.Management.ObjectQuery(@"select * from MSMCAInfo_RawMCAData" + (string.IsNullOrEmpty(filter)?string.Empty:" where " + filter));
            using (var searcher = new System.Management.ManagementObjectSearcher(connection, query){Options = {Timeout = new System.TimeSpan(0, connectTimeout, 0)}})
            {
                foreach (System.Management.ManagementObject queryObj in searcher.Get())
                {
                    // Each queryObj is wrapped by reference, so the wrapper and the search result
                    // share the same ManagementObject.
                    listOfInstances.Add(new MSMCAInfo_RawMCAData(queryObj));
                }
            }
            return listOfInstances;
        }
    }
}
