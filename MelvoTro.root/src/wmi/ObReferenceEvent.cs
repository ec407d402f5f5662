using System;
using System.Management;
using System.Collections.Generic;


namespace MelvoTro.root.wmi
{

    /// <summary>
    /// Provides information about an object reference count.
    /// 
    /// The WMI class representing the ObReferenceEvent MOF class
    /// </summary>
    public class ObReferenceEvent
    {
        private ManagementObject _ManagementObject = null;

        public ManagementObject ManagementObject
        {
            get { return _ManagementObject; }
            set { _ManagementObject = value; }
        }

        /// <summary>
        /// Initializes a new instance of the ObReferenceEvent class.
        /// </summary>
        /// <param name="obj"> </param>
        public ObReferenceEvent(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // Property : Count
        public UInt32? Count { get { return ManagementObject["Count"] as UInt32?; } set { ManagementObject["Count"] = value; } }

        // Property : Flags
        public UInt32? Flags { get { return ManagementObject["Flags"] as UInt32?; } set { ManagementObject["Flags"] = value; } }

        // Property : Object
        public UInt32? Object { get { return ManagementObject["Object"] as UInt32?; } set { ManagementObject["Object"] = value; } }

        // Property : Tag
        public UInt32? Tag { get { return ManagementObject["Tag"] as UInt32?; } set { ManagementObject["Tag"] = value; } }

        // Instance Lookup Static Method api
        /// <summary>
        /// Returns a list of all ObReferenceEvent instances from the ETW provider.
        /// If no instances are found, the List will be empty.
        /// </summary>
        /// <param name="computerName">Optional - Specify the computer name from which to obtain the WMI provided instances. Defaults to the local computer ('.')</param>
        /// <param name="filter">Optional - Specify any filter clause to WQL lookup. As example, to list all instances where TimeStamp > '20181102125000.000000-420', specify the filter value "TimeStamp > '20181102125000.000000-420'"</param>
        /// <param name="connectTimeout">Optional - Specify the timeout value in seconds for WMI connection and WMI query. Defaults to 20 seconds</param>
        /// <returns>Returns a List containing the instances of the ETW events provided by the ETW provider.</returns> 
       /// <exception cref="System.Exception">Thrown when an error is encountered while retrieving ETW Data</exception>
        public static IList<ObReferenceEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<ObReferenceEvent> collection = new List<ObReferenceEvent>();


            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string strQuery = "select * from ObReferenceEvent";
            if (!String.IsNullOrEmpty(filter))
            {
			    strQuery += " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(strQuery);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, 0, connectTimeout);
            foreach (ManagementObject m in searcher.Get())
            {
                collection.Add(new ObReferenceEvent(m));
            }
            return collection;
        }

    }
}
