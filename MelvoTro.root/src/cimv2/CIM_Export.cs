using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// WMI Class CIM_Export
    /// </summary>
    public class CIM_Export
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// ManagementObject.Directory
        /// </summary>
        public string Directory
        {
            get { return ManagementObject["Directory"] as string; }
            set { ManagementObject["Directory"] = value; }
        }

        /// <summary>
        /// ManagementObject.ExportedDirectoryName
        /// </summary>
        public string ExportedDirectoryName
        {
            get { return ManagementObject["ExportedDirectoryName"] as string; }
            set { ManagementObject["ExportedDirectoryName"] = value; }
        }

        /// <summary>
        /// ManagementObject.LocalFS
        /// </summary>
        public string LocalFS
        {
            get { return ManagementObject["LocalFS"] as string; }
            set { ManagementObject["LocalFS"] = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CIM_Export"/> class.
        /// </summary>
        /// <param name="obj">The wmi object.</param>
        public CIM_Export(ManagementObject obj)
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
        public static IList<CIM_Export> GetInstances(string computerName = "." ,string filter = "" ,  int connectTimeout = 20)
        {
            var entities = new List<CIM_Export>();
            var thisScope = new ManagementScope( @"\\" + computerName + @"\root\cimv2");
            thisScope.Connect();
            var path = new ObjectQuery("select * from CIM_Export" + ((!string.IsNullOrEmpty(filter))? " where "+filter:""));
            var searcher = new ManagementObjectSearcher(thisScope, path);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            var queryCollection = searcher.Get();
            foreach (var o in queryCollection)
            {
                var wmi = (ManagementObject) o;
                entities.Add(new CIM_Export(wmi));
            }
            return entities;
        }
    }
}
