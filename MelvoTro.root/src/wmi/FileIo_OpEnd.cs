/*
 * Wraps one FileIo_OpEnd instance from Root\WMI, exposing ExtraInfo, Flags, IrpPtr and NtStatus as
 * nullable unsigned values read from and written to the held ManagementObject. GetInstances
 * connects to the named machine, selects every instance of the class, optionally filtered, and
 * returns them wrapped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class FileIo_OpEnd
    {
        public ManagementObject ManagementObject { get; set; }
        public uint? ExtraInfo
        {
            get { return ManagementObject["ExtraInfo"] as uint?; }
            set { ManagementObject["ExtraInfo"] = value; }
        }
        public uint? Flags
        {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }
        public uint? IrpPtr
        {
            get { return ManagementObject["IrpPtr"] as uint?; }
            set { ManagementObject["IrpPtr"] = value; }
        }
        public uint? NtStatus
        {
            // Read as uint?, so a status with the high bit set shows as a large unsigned number,
            // not a negative one; any other boxed type gives null.
            get { return ManagementObject["NtStatus"] as uint?; }
            // Only the local copy changes; no Put is issued here.
            set { ManagementObject["NtStatus"] = value; }
        }
        public FileIo_OpEnd(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<FileIo_OpEnd> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            System.Collections.Generic.List<FileIo_OpEnd> records = new System.Collections.Generic.List<FileIo_OpEnd>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string selectance = @"select * from FileIo_OpEnd";
            // With filter "Flags = 2" the query becomes select * from FileIo_OpEnd where Flags =
            // 2; null or empty adds nothing.
            if (!string.IsNullOrEmpty(filter))
            {
                selectance += @" where " + filter;
            }
            ObjectQuery query = new ObjectQuery(
                selectance);
            using (ManagementObjectSearcher searcher =
                new ManagementObjectSearcher(scope, query))
            {
                // connectTimeout is taken as minutes and limits the searcher operation.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject obj in results)
                    {
                        records.Add(new FileIo_OpEnd(obj));
                    }
                }
            }
            // Returns an empty list when nothing matches.
            return records;
        }
    }
}
