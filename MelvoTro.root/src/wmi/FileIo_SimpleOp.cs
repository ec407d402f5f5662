/*
 * Wraps one FileIo_SimpleOp instance from Root\WMI and exposes FileKey, FileObject, Flags, IrpPtr
 * and TTID as nullable uint accessors over the held ManagementObject. GetInstances connects to a
 * machine, selects the class with an optional WQL condition and wraps each instance found.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class FileIo_SimpleOp
    {
        public ManagementObject ManagementObject { get; set; }
        public uint? FileKey
        {
            // Null when the value is missing or boxed as anything but uint; there is no numeric
            // conversion.
            get { return ManagementObject["FileKey"] as uint?; }
            // Setter changes the local object only, with no Put call.
            set { ManagementObject["FileKey"] = value; }
        }
        public uint? FileObject
        {
            get { return ManagementObject["FileObject"] as uint?; }
            set { ManagementObject["FileObject"] = value; }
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
        public uint? TTID
        {
            get { return ManagementObject["TTID"] as uint?; }
            set { ManagementObject["TTID"] = value; }
        }
        public FileIo_SimpleOp(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<FileIo_SimpleOp> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            System.Collections.Generic.List<FileIo_SimpleOp> records = new System.Collections.Generic.List<FileIo_SimpleOp>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Opens the connection first, so a bad machine name or namespace fails before the
            // query is built.
            scope.Connect();
            string selectance = @"select * from FileIo_SimpleOp";
            // An empty or null filter keeps select * from FileIo_SimpleOp; otherwise " where "
            // plus the filter text is added.
            if (!string.IsNullOrEmpty(filter))
            {
                selectance += @" where " + filter;
            }
            ObjectQuery query = new ObjectQuery(
                selectance);
            ManagementObjectSearcher searcher =
                new ManagementObjectSearcher(scope, query);
            // The value is in minutes, so the default 20 allows the search twenty minutes.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            // Get runs the query; each enumerated object is wrapped in turn.
            foreach (ManagementObject obj in searcher.Get())
            {
                records.Add(new FileIo_SimpleOp(obj));
            }
            // Empty, never null, when no instance matches.
            return records;
        }
    }
}
