using System;
using System.Management;
using System.Collections.Generic;


namespace MelvoTro.root.wmi
{

    /// <summary>
    /// Provides information about an Object Manager object.
    /// 
    /// The WMI class representing the ObObjectEvent MOF class
    /// </summary>
    public class ObObjectEvent
    {
        private ManagementObject _ManagementObject = null;

        public ManagementObject ManagementObject
        {
            get { return _ManagementObject; }
            set { _ManagementObject = value; }
        }

        /// <summary>
        /// Initializes a new instance of the ObObjectEvent class.
        /// </summary>
        /// <param name="obj"> </param>
        public ObObjectEvent(ManagementObject obj)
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

        // Property : Object
        public UInt32? Object
        {
            get
            {
                return ManagementObject["Object"] as UInt32?;
            }
            set
            {
                ManagementObject["Object"] = value;
            }
        }

        // Property : ObjectType
        public UInt32? ObjectType
        {
            get
            {
                return ManagementObject["ObjectType"] as UInt32?;
            }
            set
            {
                ManagementObject["ObjectType"] = value;
            }
        }

        // Instance Lookup Static Method api
        /// <summary>
        /// Returns a list of all ObObjectEvent instances from the ETW provider.
        /// If no instances are found, the List will be empty.
        /// </summary>
        /// <param name="computerName">Optional - Specify the computer name from which to obtain the WMI provided instances. Defaults to the local computer ('.')</param>
        /// <param name="filter">Optional - Specify any filter clause to WQL lookup. As example, to list all instances where TimeStamp > '20181102125000.000000-420', specify the filter value "TimeStamp > '20181102125000.000000-420'"</param>
        /// <param name="connectTimeout">Optional - Specify the timeout value in seconds for WMI connection and WMI query. Defaults to 20 seconds</param>
        /// <returns>Returns a List containing the instances of the ETW events provided by the ETW provider.</returns> 
       /// <exception cref="System.Exception">Thrown when an error is encountered while retrieving ETW Data</exception>
        public static IList<ObObjectEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<ObObjectEvent> collection = new List<ObObjectEvent>();


            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string strQuery = "select * from ObObjectEvent";
            if (!String.IsNullOrEmpty(filter))
            {
			    strQuery += " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(strQuery);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, 0, connectTimeout);
            foreach (ManagementObject m in searcher.Get())
            {
                collection.Add(new ObObjectEvent(m));
            }
            return collection;
        }

    }
}
