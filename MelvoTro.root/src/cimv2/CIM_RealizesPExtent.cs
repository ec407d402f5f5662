/*
 * Wraps one WMI CIM_RealizesPExtent object and gives typed access to Antecedent, Dependent and
 * StartingAddress on the held ManagementObject. GetInstances selects the class from root\cimv2 on
 * the named machine, with an optional where clause. It wraps every result before the searcher and
 * result set are disposed.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Linq;
namespace MelvoTro.root.cimv2
{    public class CIM_RealizesPExtent
    {
        /// <summary>
        /// All properties read and write through this object, so assigning a different one points
        /// them all at that instance.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        public string Antecedent { get { return ManagementObject["Antecedent"] as string; } set { ManagementObject["Antecedent"] = value; } }
        public string Dependent { get { return ManagementObject["Dependent"] as string; } set { ManagementObject["Dependent"] = value; } }
        /// <summary>
        /// Returns a value only when the stored value is a boxed UInt64; otherwise it returns null.
        /// </summary>
        public UInt64? StartingAddress { get { return ManagementObject["StartingAddress"] as UInt64?; } set { ManagementObject["StartingAddress"] = value; } }
        public CIM_RealizesPExtent(System.Management.ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        /// <summary>
        /// Gets the instances.
        /// </summary>
        /// <param name="computerName">Name of the computer.</param>
        /// <param name="filter">The filter.</param>
        /// <param name="connectTimeout">The connect timeout.</param>
         public static IList<CIM_RealizesPExtent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<CIM_RealizesPExtent> Collection = new List<CIM_RealizesPExtent>();

            // The default "." targets the local machine through \\.\root\cimv2.
            ManagementScope WmiScope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            WmiScope.Connect();

            string query = "select * from CIM_RealizesPExtent";
            if (!string.IsNullOrEmpty(filter))
            {
                query = query + " where " + filter;
            }
            ObjectQuery oQuery = new ObjectQuery(query);

            using (ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(WmiScope, oQuery))
            {
            // connectTimeout is in minutes here, because it is the middle TimeSpan argument.
            oSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

           using (ManagementObjectCollection oResults = oSearcher.Get())
           foreach (ManagementObject item in oResults)
            {
                Collection.Add(new CIM_RealizesPExtent(item));
            }
            }

            // The list holds one wrapper per result and is empty when there are none.
            return Collection;
        }
    }}
