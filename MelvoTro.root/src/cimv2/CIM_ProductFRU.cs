using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// CIM_ProductFRU
    /// </summary>
    public class CIM_ProductFRU
    {
        /// <summary>
        /// The <see cref="System.Management.ManagementObject"/> represented as this class.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// <para>This property links an FRU to a product that may be installed on the FRU.</para>
        /// </summary>
        public string FRU
        { 
            get
            {
                return ManagementObject["FRU"] as string;
            }
            set
            {
                ManagementObject["FRU"] = value;
            }
        }

        /// <summary>
        /// <para>This property defines a product that may be installed on one or more FRUs.</para>
        /// </summary>
        public string Product
        { 
            get
            {
                return ManagementObject["Product"] as string;
            }
            set
            {
                ManagementObject["Product"] = value;
            }
        }

        public CIM_ProductFRU(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Retrieve a collection of CIM_ProductFRU.
        /// </summary>
        public static IList<CIM_ProductFRU> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<CIM_ProductFRU> retCollection = new List<CIM_ProductFRU>();
            var ms = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            ms.Connect();
            string queryString = "select * from CIM_ProductFRU";
            if (!String.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var query = new ObjectQuery(queryString);
            using (var searcher = new ManagementObjectSearcher(ms, query))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                {
                    foreach (ManagementObject p in results)
                    {
                        retCollection.Add(new CIM_ProductFRU(p));
                    }
                }
            }
            return retCollection;
        }
    }
}
