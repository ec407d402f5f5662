/*
 * Wraps MSMCAInfo instances from root\WMI and exposes only the raw ManagementObject, since no
 * typed properties are defined. GetInstances is how this file creates wrappers in bulk.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    /// <summary>
    /// <para>MSMCAInfo</para>
    /// <para>SupportsCreate: False </para>
    /// <para>SupportsDelete: False </para>
    /// <para>SupportsGetInstance: False </para>
    /// </summary>
    public class MSMCAInfo
    {
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }
        public MSMCAInfo(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static System.Collections.Generic.IList<MSMCAInfo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSMCAInfo> listOfInstances = new System.Collections.Generic.List<MSMCAInfo>();
            var connection = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            connection.Connect();
            // A null or empty filter leaves the query as "select * from MSMCAInfo". Any other
            // filter text F gives "select * from MSMCAInfo where F".
            var query = new System.Management.ObjectQuery(@"select * from MSMCAInfo" + (string.IsNullOrEmpty(filter)?string.Empty:" where " + filter));
            // The timeout is built as TimeSpan(0, connectTimeout, 0), which is minutes. The using
            // block disposes the searcher after every result has been wrapped into the list.
            using (var searcher = new System.Management.ManagementObjectSearcher(connection, query){Options = {Timeout = new System.TimeSpan(0, connectTimeout, 0)}})
            {
                foreach (System.Management.ManagementObject queryObj in searcher.Get())
                {
                    listOfInstances.Add(new MSMCAInfo(queryObj));
                }
            }
            return listOfInstances;
        }
    }
}
