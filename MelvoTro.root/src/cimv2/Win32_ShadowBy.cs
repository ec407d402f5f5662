/*
 * Wraps one WMI Win32_ShadowBy object and exposes its Antecedent and Dependent strings on the held
 * ManagementObject. GetInstances connects to root\cimv2 on the chosen machine, selects all
 * instances or only those that match a filter, and wraps each one.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Linq;
namespace MelvoTro.root.cimv2
{    public class Win32_ShadowBy
    {
        /// <summary>
        /// Each property indexes this object by name, so a null value here makes them throw.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Returns null when the stored value is null or is not a string.
        /// </summary>
        public string Antecedent { get { return ManagementObject["Antecedent"] as string; } set { ManagementObject["Antecedent"] = value; } }
        public string Dependent { get { return ManagementObject["Dependent"] as string; } set { ManagementObject["Dependent"] = value; } }
        public Win32_ShadowBy(System.Management.ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        /// <summary>
        /// Gets the instances.
        /// </summary>
        /// <param name="computerName">Name of the computer.</param>
        /// <param name="filter">The filter.</param>
        /// <param name="connectTimeout">The connect timeout.</param>
         public static IList<Win32_ShadowBy> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_ShadowBy> Collection = new List<Win32_ShadowBy>();

            ManagementScope WmiScope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connect must succeed before the query is built; a failure ends the method.
            WmiScope.Connect();

            string query = "select * from Win32_ShadowBy";
            if (!string.IsNullOrEmpty(filter))
            {
                query = query + " where " + filter;
            }
            ObjectQuery oQuery = new ObjectQuery(query);

            ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(WmiScope, oQuery);
            // The unit is minutes, from TimeSpan(0, connectTimeout, 0).
            oSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

           foreach (ManagementObject item in oSearcher.Get())
            {
                Collection.Add(new Win32_ShadowBy(item));
            }

            // The list holds one wrapper per result and is empty when there are none.
            return Collection;
        }
    }}
