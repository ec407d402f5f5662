/*
 * Wraps a single FileIo_Info instance from the Root\WMI namespace of a local or remote machine,
 * mapping each named property onto a nullable typed accessor over the held ManagementObject.
 * GetInstances connects, queries the class with an optional WHERE condition and returns one
 * wrapper per result, in the order the results are enumerated.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class FileIo_Info
    {
        /// <summary>
        /// Shared by all accessors; replacing it makes every property read from the new object.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public uint? ExtraInfo
        {
            // Yields null when ExtraInfo has no value or is stored under another numeric type,
            // because as does not convert between numeric types.
            get { return ManagementObject["ExtraInfo"] as uint?; }
            set { ManagementObject["ExtraInfo"] = value; }
        }
        public uint? FileKey
        {
            get { return ManagementObject["FileKey"] as uint?; }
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
        public uint? InfoClass
        {
            get { return ManagementObject["InfoClass"] as uint?; }
            set { ManagementObject["InfoClass"] = value; }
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
        public FileIo_Info(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<FileIo_Info> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            System.Collections.Generic.List<FileIo_Info> records = new System.Collections.Generic.List<FileIo_Info>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect runs before the query is built, so an unreachable host or namespace fails
            // here rather than in the searcher.
            scope.Connect();
            string selectance = @"select * from FileIo_Info";
            // Condition text goes in unchanged after the keyword where, so it must already be
            // valid WQL for this class.
            if (!string.IsNullOrEmpty(filter))
            {
                selectance += @" where " + filter;
            }
            ObjectQuery query = new ObjectQuery(
                selectance);
            using (ManagementObjectSearcher searcher =
                new ManagementObjectSearcher(scope, query))
            {
                // The timeout is given in minutes; for example connectTimeout 5 becomes 00:05:00.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                // The using blocks dispose the result collection and the searcher once every
                // object has been wrapped.
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject obj in results)
                    {
                        records.Add(new FileIo_Info(obj));
                    }
                }
            }
            return records;
        }
    }
}
