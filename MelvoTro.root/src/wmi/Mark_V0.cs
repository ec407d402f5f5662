using System;
using System.Management;
using System.Collections.Generic;


namespace MelvoTro.root.wmi
{

    /// <summary>
    /// Provides information about a mark event. Mark events are points of interest in the trace file that indicate where the tracing session started or stopped. They can also indicate the start and stop of a garbage collection operation.
    /// 
    /// The WMI class representing the Mark_V0 MOF class
    /// </summary>
    public class Mark_V0
    {
        private ManagementObject _ManagementObject = null;

        public ManagementObject ManagementObject
        {
            get { return _ManagementObject; }
            set { _ManagementObject = value; }
        }

        /// <summary>
        /// Initializes a new instance of the Mark_V0 class.
        /// </summary>
        /// <param name="obj"> </param>
        public Mark_V0(ManagementObject obj)
        {
            ManagementObject = obj;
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

        // Property : Message
        public string Message
        {
            get
            {
                return ManagementObject["Message"] as string;
            }
            set
            {
                ManagementObject["Message"] = value;
            }
        }

        // Property : Padding
        public Char?[] Padding
        {
            get
            {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["Padding"]);
            }
            set
            {
                ManagementObject["Padding"] = value;
            }
        }

        // Instance Lookup Static Method api
        /// <summary>
        /// Returns a list of all Mark_V0 instances from the ETW provider.
        /// If no instances are found, the List will be empty.
        /// </summary>
        /// <param name="computerName">Optional - Specify the computer name from which to obtain the WMI provided instances. Defaults to the local computer ('.')</param>
        /// <param name="filter">Optional - Specify any filter clause to WQL lookup. As example, to list all instances where TimeStamp > '20181102125000.000000-420', specify the filter value "TimeStamp > '20181102125000.000000-420'"</param>
        /// <param name="connectTimeout">Optional - Specify the timeout value in seconds for WMI connection and WMI query. Defaults to 20 seconds</param>
        /// <returns>Returns a List containing the instances of the ETW events provided by the ETW provider.</returns> 
       /// <exception cref="System.Exception">Thrown when an error is encountered while retrieving ETW Data</exception>
        public static IList<Mark_V0> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Mark_V0> collection = new List<Mark_V0>();


            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string strQuery = "select * from Mark_V0";
            if (!String.IsNullOrEmpty(filter))
            {
			    strQuery += " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(strQuery);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new TimeSpan(0, 0, connectTimeout);
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject m in results)
                    {
                        collection.Add(new Mark_V0(m));
                    }
                }
            }
            return collection;
        }

    }
}
