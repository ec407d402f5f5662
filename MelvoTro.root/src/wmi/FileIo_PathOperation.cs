/*
 * Wraps one FileIo_PathOperation instance from Root\WMI, pairing a FileName string with numeric
 * keys, flags and pointers read as nullable uint values from the held ManagementObject.
 * GetInstances builds a select for the class on the given machine, appends an optional WHERE
 * condition, runs it with a minute-based timeout and wraps each result; all accessors then read
 * and write that one backing object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class FileIo_PathOperation
    {
        public ManagementObject ManagementObject { get; set; }
        public uint? ExtraInfo
        {
            get { return ManagementObject["ExtraInfo"] as uint?; }
            set { ManagementObject["ExtraInfo"] = value; }
        }
        public uint? FileKey
        {
            get { return ManagementObject["FileKey"] as uint?; }
            set { ManagementObject["FileKey"] = value; }
        }
        public string FileName
        {
            // The as string cast gives null when the property is unset or holds a non-string
            // value.
            get { return ManagementObject["FileName"] as string; }
            // Setting a value only updates the in-memory object; it is not committed back to WMI
            // by this class.
            set { ManagementObject["FileName"] = value; }
        }
        public uint? FileObject
        {
            // Null when FileObject is empty or boxed as a type other than uint.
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
        public FileIo_PathOperation(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<FileIo_PathOperation> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            System.Collections.Generic.List<FileIo_PathOperation> records = new System.Collections.Generic.List<FileIo_PathOperation>();
            // Connecting to "\\server\Root\WMI" for computerName "server"; the default "." targets
            // this machine.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string selectance = @"select * from FileIo_PathOperation";
            // Skips the where clause for null or empty filter; any other text is inserted verbatim
            // after where.
            if (!string.IsNullOrEmpty(filter))
            {
                selectance += @" where " + filter;
            }
            ObjectQuery query = new ObjectQuery(
                selectance);
            using (ManagementObjectSearcher searcher =
                new ManagementObjectSearcher(scope, query))
            {
                // TimeSpan(0, connectTimeout, 0) reads as zero hours, connectTimeout minutes, zero
                // seconds.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                // Both the searcher and the results are disposed on leaving these blocks, after
                // the list has been filled.
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject obj in results)
                    {
                        records.Add(new FileIo_PathOperation(obj));
                    }
                }
            }
            return records;
        }
    }
}
