/*
 * Wraps one SplitIo_Info instance from Root\WMI, exposing ChildIrp, Flags and ParentIrp as
 * nullable uint accessors over the held ManagementObject. GetInstances connects to a machine,
 * selects the class with an optional WQL condition and returns each result wrapped, in the order
 * the searcher yields them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class SplitIo_Info
    {
        public ManagementObject ManagementObject { get; set; }
        public uint? ChildIrp
        {
            // as uint? yields null both for an empty property and for a value boxed as another
            // type.
            get { return ManagementObject["ChildIrp"] as uint?; }
            // Changes only the in-memory object; no Put is made.
            set { ManagementObject["ChildIrp"] = value; }
        }
        public uint? Flags
        {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }
        public uint? ParentIrp
        {
            get { return ManagementObject["ParentIrp"] as uint?; }
            set { ManagementObject["ParentIrp"] = value; }
        }
        public SplitIo_Info(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<SplitIo_Info> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            System.Collections.Generic.List<SplitIo_Info> records = new System.Collections.Generic.List<SplitIo_Info>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // The connection is opened before the query, so a bad host fails here.
            scope.Connect();
            string selectance = @"select * from SplitIo_Info";
            // For filter "ParentIrp = 0" the text becomes select * from SplitIo_Info where
            // ParentIrp = 0.
            if (!string.IsNullOrEmpty(filter))
            {
                selectance += @" where " + filter;
            }
            ObjectQuery query = new ObjectQuery(
                selectance);
            ManagementObjectSearcher searcher =
                new ManagementObjectSearcher(scope, query);
            // Three-argument TimeSpan: hours, minutes, seconds, so this is connectTimeout minutes.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                records.Add(new SplitIo_Info(obj));
            }
            // Never null; empty when nothing matches.
            return records;
        }
    }
}
