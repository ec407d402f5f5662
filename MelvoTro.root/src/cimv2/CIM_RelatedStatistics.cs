using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// WMI Class CIM_RelatedStatistics
    /// </summary>
    public class CIM_RelatedStatistics
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// ManagementObject.RelatedStats
        /// </summary>
        public string RelatedStats
        {
            get { return ManagementObject["RelatedStats"] as string; }
            set { ManagementObject["RelatedStats"] = value; }
        }

        /// <summary>
        /// ManagementObject.Stats
        /// </summary>
        public string Stats
        {
            get { return ManagementObject["Stats"] as string; }
            set { ManagementObject["Stats"] = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CIM_RelatedStatistics"/> class.
        /// </summary>
        /// <param name="obj">The wmi object.</param>
        public CIM_RelatedStatistics(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Gets wmi class instances.
        /// </summary>
        /// <param name="computerName">ComputerName to connect</param>
        /// <param name="filter">The filter.</param>
        /// <param name="connectTimeout">Connection timeout.</param>
        /// <returns>Class instances</returns>
        public static IList<CIM_RelatedStatistics> GetInstances(string computerName = "." ,string filter = "" ,  int connectTimeout = 20)
        {
            var entities = new List<CIM_RelatedStatistics>();
            var thisScope = new ManagementScope( @"\\" + computerName + @"\root\cimv2");
            thisScope.Connect();
            var path = new ObjectQuery("select * from CIM_RelatedStatistics" + ((!string.IsNullOrEmpty(filter))? " where "+filter:""));
            using var searcher = new ManagementObjectSearcher(thisScope, path);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            using var queryCollection = searcher.Get();
            foreach (var o in queryCollection)
            {
                var wmi = (ManagementObject) o;
                entities.Add(new CIM_RelatedStatistics(wmi));
            }
            return entities;
        }
    }
}
