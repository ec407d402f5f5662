/*
 * Wraps an instance of the WMI class DiskIo_TypeGroup1 from root\WMI and lists instances through a
 * static WQL query. Ten of its properties are mapped to typed nullable members that read and write
 * the wrapped object's indexer. Setters change only the in-memory object; nothing here calls Put,
 * so changes stay local.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class DiskIo_TypeGroup1
    {
        /// <summary>
        /// Held without a null check; if it is null, every property getter and setter throws
        /// NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public DiskIo_TypeGroup1(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        
        #region Properties

        public ulong? ByteOffset
        {
            // ByteOffset and HighResResponseTime are read as 64-bit ulong? while the other numeric
            // properties are uint?. A value boxed as a different numeric type comes back null
            // rather than converted.
            get { return this.ManagementObject["ByteOffset"] as ulong?; }
            set { this.ManagementObject["ByteOffset"] = value; }
        }

        public uint? DiskNumber
        {
            get { return this.ManagementObject["DiskNumber"] as uint?; }
            set { this.ManagementObject["DiskNumber"] = value; }
        }

        public uint? FileObject
        {
            get { return this.ManagementObject["FileObject"] as uint?; }
            set { this.ManagementObject["FileObject"] = value; }
        }

        public uint? Flags
        {
            get { return this.ManagementObject["Flags"] as uint?; }
            set { this.ManagementObject["Flags"] = value; }
        }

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

        public uint? Reserved
        {
            get { return this.ManagementObject["Reserved"] as uint?; }
            set { this.ManagementObject["Reserved"] = value; }
        }

        public uint? TransferSize
        {
            get { return this.ManagementObject["TransferSize"] as uint?; }
            set { this.ManagementObject["TransferSize"] = value; }
        }
        #endregion

        /// <summary>
        /// Builds the query as "select * from DiskIo_TypeGroup1" plus " where " and the filter text
        /// unchanged. A filter of "DiskNumber = 0" gives "select * from DiskIo_TypeGroup1 where
        /// DiskNumber = 0"; an empty or null filter leaves the query unfiltered.
        /// </summary>
        public static IList<DiskIo_TypeGroup1> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<DiskIo_TypeGroup1> list = new List<DiskIo_TypeGroup1>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect throws when the machine or namespace can't be reached, before any query
            // runs.
            scope.Connect();

            string wqlQuery = "select * from DiskIo_TypeGroup1";
            if (!string.IsNullOrEmpty(filter))
            {
                wqlQuery += " where " + filter;
            }

            var objectQuery = new ObjectQuery(wqlQuery);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject obj in searcher.Get())
            {
                list.Add(new DiskIo_TypeGroup1(obj));
            }

            return list;
        }
    }
}
