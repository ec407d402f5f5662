/*
 * Wraps __PARAMETERS instances from root\WMI. With no typed properties, callers reach values only
 * through the ManagementObject property, and GetInstances loads the instances in bulk.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    /// <summary>
    /// <para>__PARAMETERS</para>
    /// <para>This class defines the parameters passed to methods that create or return WMI object paths.</para>
    /// <para>SupportsCreate: False </para>
    /// <para>SupportsDelete: False </para>
    /// <para>SupportsSubscribe: False </para>
    /// </summary>
    public class __PARAMETERS
    {
        /// <summary>
        /// Holds the wrapped instance; a caller may replace it, after which this wrapper refers to
        /// the new object.
        /// </summary>
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }

        public __PARAMETERS(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

    public static System.Collections.Generic.IList<__PARAMETERS> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<__PARAMETERS> listOfInstances = new System.Collections.Generic.List<__PARAMETERS>();
            var connection = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            connection.Connect();
            // The class name is fixed in the query, and the filter string is inserted unchanged
            // after " where ", so it must already be a valid WQL condition.
            var query = new System.Management.ObjectQuery(@"select * from __PARAMETERS" + (string.IsNullOrEmpty(filter)?string.Empty:" where " + filter));
            // connectTimeout is used as minutes for the search, not for the earlier Connect call.
            using (var searcher = new System.Management.ManagementObjectSearcher(connection, query){Options = {Timeout = new System.TimeSpan(0, connectTimeout, 0)}})
            {
                foreach (System.Management.ManagementObject queryObj in searcher.Get())
                {
                    listOfInstances.Add(new __PARAMETERS(queryObj));
                }
            }
            // When the query matches nothing, an empty list is returned rather than null.
            return listOfInstances;
        }
    }
}
