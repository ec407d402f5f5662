/*
 * Wraps one WMI Win32_MemoryArrayLocation object and exposes its Antecedent and Dependent values
 * through the held ManagementObject. GetInstances connects to root\cimv2 on the given machine,
 * runs a select with an optional where clause and wraps each result. It disposes the searcher and
 * the result set afterwards.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Linq;
namespace MelvoTro.root.cimv2
{    public class Win32_MemoryArrayLocation
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Returns null when the stored value is null or is not a string. Setting a value changes
        /// only the in-memory object.
        /// </summary>
        public string Antecedent { get { return ManagementObject["Antecedent"] as string; } set { ManagementObject["Antecedent"] = value; } }
        public string Dependent { get { return ManagementObject["Dependent"] as string; } set { ManagementObject["Dependent"] = value; } }
        public Win32_MemoryArrayLocation(System.Management.ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        /// <summary>
        /// Gets the instances.
        /// </summary>
        /// <param name="computerName">Name of the computer.</param>
        /// <param name="filter">The filter.</param>
        /// <param name="connectTimeout">The connect timeout.</param>
         public static IList<Win32_MemoryArrayLocation> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_MemoryArrayLocation> Collection = new List<Win32_MemoryArrayLocation>();

            ManagementScope WmiScope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            WmiScope.Connect();

            // select * brings back every property of each instance.
            string query = "select * from Win32_MemoryArrayLocation";
            if (!string.IsNullOrEmpty(filter))
            {
                // A filter such as "Antecedent is not null" ends the query with "where Antecedent
                // is not null".
                query = query + " where " + filter;
            }
            ObjectQuery oQuery = new ObjectQuery(query);

            using (ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(WmiScope, oQuery))
            {
                // The timeout is in minutes, 20 by default.
                oSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (ManagementObjectCollection oResults = oSearcher.Get())
                {
                    foreach (ManagementObject item in oResults)
                    {
                        Collection.Add(new Win32_MemoryArrayLocation(item));
                    }
                }
            }

            // The list is empty, never null, when no instance matches.
            return Collection;
        }
    }}
