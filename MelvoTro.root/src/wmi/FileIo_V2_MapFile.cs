/*
 * Wraps WMI instances of FileIo_V2_MapFile from Root\WMI. FileObject, Flags, ProcessId and
 * ViewBase are read as nullable uint and MiscInfo as nullable ulong, and each becomes null when
 * the stored value has another type. ViewSize is passed through as a plain object with no cast.
 * Setters change only the in-memory object. GetInstances connects, runs an optionally filtered
 * select on the class and wraps each result.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    // FileIo_V2_MapFileEventTypeGuid
    public class FileIo_V2_MapFile
    {
        // ManagementObject
        public ManagementObject ManagementObject { get; set; }

        // FileObject
        public uint? FileObject { get { return ManagementObject["FileObject"] as uint?; } set { ManagementObject["FileObject"] = value; } }

        // Flags {enable, 90CBDC39-4A3E-11D1-84F4-0000F80464E3, 0x4000000 , GTGUID}
        public uint? Flags { get { return ManagementObject["Flags"] as uint?; } set { ManagementObject["Flags"] = value; } }

        // MiscInfo
        public ulong? MiscInfo { get { return ManagementObject["MiscInfo"] as ulong?; } set { ManagementObject["MiscInfo"] = value; } }

        // ProcessId {enable, 90CBDC39-4A3E-11D1-84F4-0000F80464E3, 0x4000000 , GTGUID}
        public uint? ProcessId { get { return ManagementObject["ProcessId"] as uint?; } set { ManagementObject["ProcessId"] = value; } }

        // ViewBase
        public uint? ViewBase { get { return ManagementObject["ViewBase"] as uint?; } set { ManagementObject["ViewBase"] = value; } }

        // ViewSize
        public object ViewSize { get { return ManagementObject["ViewSize"]; } set { ManagementObject["ViewSize"] = value; } }


        public FileIo_V2_MapFile(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // getting all FileIo_V2_MapFile instances
        public static IList<FileIo_V2_MapFile> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<FileIo_V2_MapFile> list = new List<FileIo_V2_MapFile>();

            // With the default "." the path is \\.\Root\WMI, the local machine.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string queryText = "select * from FileIo_V2_MapFile";
            if (!(string.IsNullOrEmpty(filter))){
                // For example, filter "ProcessId = 4" appends " where ProcessId = 4".
                queryText += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryText);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // TimeSpan(0, connectTimeout, 0) reads the value as minutes, so passing 5 gives a
            // five-minute searcher timeout.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject mgmtObj in searcher.Get())
            {
                list.Add(new FileIo_V2_MapFile(mgmtObj));
            }

            // An empty list, never null, means no instance matched.
            return list;
        }

    }
}
