/*
 * Wraps an instance of the WMI class DiskIo_TypeGroup2 in root\WMI, exposing Flags, Irp and
 * IssuingThreadId as nullable uint values. It returns one wrapper per instance that a WQL query on
 * a given machine finds.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class DiskIo_TypeGroup2
    {
        public ManagementObject ManagementObject { get; set; }

        public DiskIo_TypeGroup2(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        
        #region Properties

        public uint? Flags
        {
            // Returns null both when the WMI property is null and when its boxed value is not
            // exactly uint.
            get { return this.ManagementObject["Flags"] as uint?; }
            set { this.ManagementObject["Flags"] = value; }
        }

        public uint? Irp
        {
            get { return this.ManagementObject["Irp"] as uint?; }
            set { this.ManagementObject["Irp"] = value; }
        }

        public uint? IssuingThreadId
        {
            get { return this.ManagementObject["IssuingThreadId"] as uint?; }
            set { this.ManagementObject["IssuingThreadId"] = value; }
        }
        #endregion

        public static IList<DiskIo_TypeGroup2> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<DiskIo_TypeGroup2> list = new List<DiskIo_TypeGroup2>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string wqlQuery = "select * from DiskIo_TypeGroup2";
            if (!string.IsNullOrEmpty(filter))
            {
                wqlQuery += " where " + filter;
            }

            var objectQuery = new ObjectQuery(wqlQuery);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            // The timeout is built in minutes: connectTimeout 20 gives TimeSpan 00:20:00, applied
            // to the search, not to the earlier Connect call.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Get runs the query; a malformed filter surfaces as an exception here or during
            // enumeration, not when the string is built.
            foreach (ManagementObject obj in searcher.Get())
            {
                list.Add(new DiskIo_TypeGroup2(obj));
            }

            return list;
        }
    }
}
