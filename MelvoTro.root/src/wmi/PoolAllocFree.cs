/*
 * Wraps an instance of the WMI class PoolAllocFree in root\WMI, exposing Entry, Flags, Tag and
 * Type as nullable uint and NumberOfBytes as an untyped object. It queries a machine for matching
 * instances.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class PoolAllocFree
    {
        public ManagementObject ManagementObject { get; set; }

        public PoolAllocFree(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        
        #region Properties

        public uint? Entry
        {
            get { return this.ManagementObject["Entry"] as uint?; }
            set { this.ManagementObject["Entry"] = value; }
        }

        public uint? Flags
        {
            get { return this.ManagementObject["Flags"] as uint?; }
            set { this.ManagementObject["Flags"] = value; }
        }

        /// <summary>
        /// NumberOfBytes is passed through as the raw object with no cast, so callers must check
        /// its runtime type; the setter stores whatever object is given.
        /// </summary>
        public object NumberOfBytes
        {
            get { return this.ManagementObject["NumberOfBytes"]; }
            set { this.ManagementObject["NumberOfBytes"] = value; }
        }

        public uint? Tag
        {
            get { return this.ManagementObject["Tag"] as uint?; }
            set { this.ManagementObject["Tag"] = value; }
        }

        public uint? Type
        {
            get { return this.ManagementObject["Type"] as uint?; }
            set { this.ManagementObject["Type"] = value; }
        }
        #endregion

        /// <summary>
        /// Opens a new connection to \\computerName\Root\WMI per call and wraps each result of
        /// "select * from PoolAllocFree", with any filter added after " where ".
        /// </summary>
        public static IList<PoolAllocFree> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<PoolAllocFree> list = new List<PoolAllocFree>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string wqlQuery = "select * from PoolAllocFree";
            if (!string.IsNullOrEmpty(filter))
            {
                wqlQuery += " where " + filter;
            }

            var objectQuery = new ObjectQuery(wqlQuery);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            // connectTimeout counts minutes: 20 becomes 00:20:00.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject obj in searcher.Get())
            {
                list.Add(new PoolAllocFree(obj));
            }

            return list;
        }
    }
}
