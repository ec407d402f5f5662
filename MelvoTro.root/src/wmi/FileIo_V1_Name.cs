/*
 * Wraps an instance of the WMI class FileIo_V1_Name in root\WMI, exposing FileName as a string and
 * FileObject and Flags as nullable uint. It lists instances from a machine by WQL query.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class FileIo_V1_Name
    {
        public ManagementObject ManagementObject { get; set; }

        public FileIo_V1_Name(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        
        #region Properties

        public string FileName
        {
            // Reads null when the property is null or holds something other than a string; the
            // setter writes only the in-memory object.
            get { return this.ManagementObject["FileName"] as string; }
            set { this.ManagementObject["FileName"] = value; }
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
        #endregion

        public static IList<FileIo_V1_Name> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<FileIo_V1_Name> list = new List<FileIo_V1_Name>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string wqlQuery = "select * from FileIo_V1_Name";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended verbatim after " where ", so "FileObject = 5" yields
                // "select * from FileIo_V1_Name where FileObject = 5".
                wqlQuery += " where " + filter;
            }

            var objectQuery = new ObjectQuery(wqlQuery);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject obj in searcher.Get())
            {
                // Results keep the searcher's order; no match leaves the list empty.
                list.Add(new FileIo_V1_Name(obj));
            }

            return list;
        }
    }
}
