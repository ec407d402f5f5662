using System;
using System.Management;
using System.Collections.Generic;


namespace MelvoTro.root.wmi
{

    /// <summary>
    /// Provides information about a file rundown operation. The rundown operations ensure that file objects are valid at the start of an ETW tracing session.
    /// 
    /// The WMI class representing the FileIo_V2_Name MOF class
    /// </summary>
    public class FileIo_V2_Name
    {
        private ManagementObject _ManagementObject = null;

        public ManagementObject ManagementObject
        {
            get { return _ManagementObject; }
            set { _ManagementObject = value; }
        }

        /// <summary>
        /// Initializes a new instance of the FileIo_V2_Name class.
        /// </summary>
        /// <param name="obj"> </param>
        public FileIo_V2_Name(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // Property : FileName
        public string FileName
        {
            get
            {
                return ManagementObject["FileName"] as string;
            }
            set
            {
                ManagementObject["FileName"] = value;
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

        // Instance Lookup Static Method api
        /// <summary>
        /// Returns a list of all FileIo_V2_Name instances from the ETW provider.
        /// If no instances are found, the List will be empty.
        /// </summary>
        /// <param name="computerName">Optional - Specify the computer name from which to obtain the WMI provided instances. Defaults to the local computer ('.')</param>
        /// <param name="filter">Optional - Specify any filter clause to WQL lookup. As example, to list all instances where TimeStamp > '20181102125000.000000-420', specify the filter value "TimeStamp > '20181102125000.000000-420'"</param>
        /// <param name="connectTimeout">Optional - Specify the timeout value in seconds for WMI connection and WMI query. Defaults to 20 seconds</param>
        /// <returns>Returns a List containing the instances of the ETW events provided by the ETW provider.</returns> 
       /// <exception cref="System.Exception">Thrown when an error is encountered while retrieving ETW Data</exception>
        public static IList<FileIo_V2_Name> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<FileIo_V2_Name> collection = new List<FileIo_V2_Name>();


            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string strQuery = "select * from FileIo_V2_Name";
            if (!String.IsNullOrEmpty(filter))
            {
			    strQuery += " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(strQuery);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, 0, connectTimeout);
            foreach (ManagementObject m in searcher.Get())
            {
                collection.Add(new FileIo_V2_Name(m));
            }
            return collection;
        }

    }
}
