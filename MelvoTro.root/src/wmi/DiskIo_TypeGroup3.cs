/*
 * Wraps an instance of the WMI class DiskIo_TypeGroup3 in root\WMI with six typed properties over
 * the object's indexer, and fetches instances from a local or remote machine by WQL query. Writes
 * through the setters touch only the wrapped in-memory object.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class DiskIo_TypeGroup3
    {
        public ManagementObject ManagementObject { get; set; }

        public DiskIo_TypeGroup3(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        
        #region Properties

        public uint? DiskNumber
        {
            get { return this.ManagementObject["DiskNumber"] as uint?; }
            set { this.ManagementObject["DiskNumber"] = value; }
        }

        public uint? Flags
        {
            get { return this.ManagementObject["Flags"] as uint?; }
            set { this.ManagementObject["Flags"] = value; }
        }

        /// <summary>
        /// HighResResponseTime is the one ulong? property here; as unboxes only an exact ulong, so
        /// any other boxed type reads as null.
        /// </summary>
        public ulong? HighResResponseTime
        {
            get { return this.ManagementObject["HighResResponseTime"] as ulong?; }
            set { this.ManagementObject["HighResResponseTime"] = value; }
        }

        public uint? Irp
        {
            get { return this.ManagementObject["Irp"] as uint?; }
            set { this.ManagementObject["Irp"] = value; }
        }

        public uint? IrpFlags
        {
            get { return this.ManagementObject["IrpFlags"] as uint?; }
            set { this.ManagementObject["IrpFlags"] = value; }
        }

        public uint? IssuingThreadId
        {
            get { return this.ManagementObject["IssuingThreadId"] as uint?; }
            set { this.ManagementObject["IssuingThreadId"] = value; }
        }
        #endregion

        /// <summary>
        /// computerName "." targets the local machine. The result list keeps the order the searcher
        /// yields and is empty, never null, when nothing matches.
        /// </summary>
        public static IList<DiskIo_TypeGroup3> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<DiskIo_TypeGroup3> list = new List<DiskIo_TypeGroup3>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string wqlQuery = "select * from DiskIo_TypeGroup3";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is inserted verbatim, so it must already be valid WQL condition
                // syntax such as "DiskNumber = 1"; no quoting or escaping is applied.
                wqlQuery += " where " + filter;
            }

            var objectQuery = new ObjectQuery(wqlQuery);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject obj in searcher.Get())
            {
                list.Add(new DiskIo_TypeGroup3(obj));
            }

            return list;
        }
    }
}
