using System;
using System.Management;
using System.Collections.Generic;


namespace MelvoTro.root.wmi
{

    /// <summary>
    /// Provides information about a read or write file operation.
    /// 
    /// The WMI class representing the FileIo_V2_ReadWrite MOF class
    /// </summary>
    public class FileIo_V2_ReadWrite
    {
        private ManagementObject _ManagementObject = null;

        public ManagementObject ManagementObject
        {
            get { return _ManagementObject; }
            set { _ManagementObject = value; }
        }

        /// <summary>
        /// Initializes a new instance of the FileIo_V2_ReadWrite class.
        /// </summary>
        /// <param name="obj"> </param>
        public FileIo_V2_ReadWrite(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // Property : FileKey
        public UInt32? FileKey
        {
            get
            {
                return ManagementObject["FileKey"] as UInt32?;
            }
            set
            {
                ManagementObject["FileKey"] = value;
            }
        }

        // Property : FileObject
        public UInt32? FileObject
        {
            get
            {
                return ManagementObject["FileObject"] as UInt32?;
            }
            set
            {
                ManagementObject["FileObject"] = value;
            }
        }

        // Property : Flags
        public UInt32? Flags
        {
            get
            {
                return ManagementObject["Flags"] as UInt32?;
            }
            set
            {
                ManagementObject["Flags"] = value;
            }
        }

        // Property : IoFlags
        public UInt32? IoFlags
        {
            get
            {
                return ManagementObject["IoFlags"] as UInt32?;
            }
            set
            {
                ManagementObject["IoFlags"] = value;
            }
        }

        // Property : IoSize
        public UInt32? IoSize
        {
            get
            {
                return ManagementObject["IoSize"] as UInt32?;
            }
            set
            {
                ManagementObject["IoSize"] = value;
            }
        }

        // Property : IrpPtr
        public UInt32? IrpPtr
        {
            get
            {
                return ManagementObject["IrpPtr"] as UInt32?;
            }
            set
            {
                ManagementObject["IrpPtr"] = value;
            }
        }

        // Property : Offset
        public UInt64? Offset
        {
            get
            {
                return ManagementObject["Offset"] as UInt64?;
            }
            set
            {
                ManagementObject["Offset"] = value;
            }
        }

        // Property : TTID
        public UInt32? TTID
        {
            get
            {
                return ManagementObject["TTID"] as UInt32?;
            }
            set
            {
                ManagementObject["TTID"] = value;
            }
        }

        // Instance Lookup Static Method api
        /// <summary>
        /// Returns a list of all FileIo_V2_ReadWrite instances from the ETW provider.
        /// If no instances are found, the List will be empty.
        /// </summary>
        /// <param name="computerName">Optional - Specify the computer name from which to obtain the WMI provided instances. Defaults to the local computer ('.')</param>
        /// <param name="filter">Optional - Specify any filter clause to WQL lookup. As example, to list all instances where TimeStamp > '20181102125000.000000-420', specify the filter value "TimeStamp > '20181102125000.000000-420'"</param>
        /// <param name="connectTimeout">Optional - Specify the timeout value in seconds for WMI connection and WMI query. Defaults to 20 seconds</param>
        /// <returns>Returns a List containing the instances of the ETW events provided by the ETW provider.</returns> 
       /// <exception cref="System.Exception">Thrown when an error is encountered while retrieving ETW Data</exception>
        public static IList<FileIo_V2_ReadWrite> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<FileIo_V2_ReadWrite> collection = new List<FileIo_V2_ReadWrite>();


            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string strQuery = "select * from FileIo_V2_ReadWrite";
            if (!String.IsNullOrEmpty(filter))
            {
			    strQuery += " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(strQuery);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, 0, connectTimeout);
            foreach (ManagementObject m in searcher.Get())
            {
                collection.Add(new FileIo_V2_ReadWrite(m));
            }
            return collection;
        }

    }
}
