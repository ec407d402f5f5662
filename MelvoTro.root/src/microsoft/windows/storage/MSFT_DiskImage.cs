/*
 * Wraps one MSFT_DiskImage instance from the Root\Microsoft\Windows\Storage WMI namespace and
 * exposes its properties as nullable typed accessors over the held ManagementObject. GetInstances
 * connects to a machine, runs a WQL select with an optional where clause and wraps each result.
 * Mount and Dismount then call the matching WMI methods on a wrapped instance and return their
 * ReturnValue.
 */
namespace MelvoTro.root.microsoft.windows.storage
{
    using System;
    using System.Collections.Generic;

    public class MSFT_DiskImage   //AUTOGEN
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// The as cast gives null when WMI holds no value or holds a value of another type; the
        /// setter changes only this in-memory copy, because nothing here calls Put.
        /// </summary>
        public bool? Attached
        {
            get => ManagementObject["Attached"] as bool?;
            set => ManagementObject["Attached"] = value;
        }

        public ulong? BlockSize
        {
            get => ManagementObject["BlockSize"] as ulong?;
            set => ManagementObject["BlockSize"] = value;
        }

        public string DevicePath
        {
            get => ManagementObject["DevicePath"] as string;
            set => ManagementObject["DevicePath"] = value;
        }

        public ulong? FileSize
        {
            get => ManagementObject["FileSize"] as ulong?;
            set => ManagementObject["FileSize"] = value;
        }

        public string ImagePath
        {
            get => ManagementObject["ImagePath"] as string;
            set => ManagementObject["ImagePath"] = value;
        }

        public ulong? LogicalSectorSize
        {
            get => ManagementObject["LogicalSectorSize"] as ulong?;
            set => ManagementObject["LogicalSectorSize"] = value;
        }

        public uint? Number
        {
            get => ManagementObject["Number"] as uint?;
            set => ManagementObject["Number"] = value;
        }

        public ulong? Size
        {
            get => ManagementObject["Size"] as ulong?;
            set => ManagementObject["Size"] = value;
        }

        public uint? StorageType
        {
            get => ManagementObject["StorageType"] as uint?;
            set => ManagementObject["StorageType"] = value;
        }

        //Constructor
        public MSFT_DiskImage(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        //Enumerate all instances
        public static IList<MSFT_DiskImage> GetInstances(string computerName = @".", string filter = "", int connectTimeout = 20)
        {
            var mObj_List = new List<MSFT_DiskImage>();
            var mScope = new System.Management.ManagementScope($@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            // Runs before the searcher exists, so connectTimeout never bounds it; a failed
            // connection throws straight out of GetInstances.
            mScope.Connect();
            var qString = "select * from MSFT_DiskImage";
            // Null or empty skips the clause; other text is appended verbatim, e.g. "Attached =
            // TRUE" yields select * from MSFT_DiskImage where Attached = TRUE.
            if (!string.IsNullOrEmpty(filter))
                qString += $" where {filter}";
            var mObjQuery = new System.Management.ObjectQuery(qString);
            // TimeSpan(0, connectTimeout, 0) means hours, minutes, seconds, so the default of 20
            // lets the query wait up to twenty minutes.
            var mObjSearcher = new System.Management.ManagementObjectSearcher(mScope, mObjQuery)
            {
                Options = {Timeout = new TimeSpan(0,connectTimeout,0)}
            };
            foreach (System.Management.ManagementObject item in mObjSearcher.Get())
            {
                mObj_List.Add(new MSFT_DiskImage(item));
            }
            return mObj_List;
        }

        public uint? Mount(
            uint?  Access,
            bool?  NoDriveLetter
        )
        {
            // The in-parameter object lets both arguments be set by name; a null argument is
            // stored as null.
            var methodParams = ManagementObject.GetMethodParameters("Mount");
            methodParams["Access"] = Access;
            methodParams["NoDriveLetter"] = NoDriveLetter;
            // InvokeMethod returns the out-parameters, and the as cast gives null if ReturnValue
            // is absent or is not a uint.
            return ManagementObject.InvokeMethod("Mount", methodParams, null)["ReturnValue"] as uint?;
        }
        public uint? Dismount()
        {
            var methodParams = ManagementObject.GetMethodParameters("Dismount");
            return ManagementObject.InvokeMethod("Dismount", methodParams, null)["ReturnValue"] as uint?;
        }
    };
}
