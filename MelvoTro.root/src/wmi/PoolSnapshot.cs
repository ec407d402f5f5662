/*
 * Wraps an instance of the WMI class PoolSnapshot in root\WMI with a nullable Flags property and a
 * static query returning one wrapper per matching instance.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class PoolSnapshot
    {
        /// <summary>
        /// The backing object for Flags; null here makes any access throw NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public PoolSnapshot(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        
        #region Properties

        public uint? Flags
        {
            get { return this.ManagementObject["Flags"] as uint?; }
            set { this.ManagementObject["Flags"] = value; }
        }
        #endregion

        public static IList<PoolSnapshot> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<PoolSnapshot> list = new List<PoolSnapshot>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string wqlQuery = "select * from PoolSnapshot";
            if (!string.IsNullOrEmpty(filter))
            {
                // No escaping is done: the filter text must be a complete WQL condition, and a bad
                // one fails when the query runs.
                wqlQuery += " where " + filter;
            }

            var objectQuery = new ObjectQuery(wqlQuery);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject obj in searcher.Get())
            {
                list.Add(new PoolSnapshot(obj));
            }

            return list;
        }
    }
}
