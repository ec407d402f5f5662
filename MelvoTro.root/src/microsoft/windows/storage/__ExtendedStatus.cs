namespace MelvoTro.root.microsoft.windows.storage
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management;

    /// <remarks>
    /// Auto-Generated class.
    /// Extends the __NotifyStatus class to notify another object of extended status related information for operations such as NotifyStatus and OperationTimeout.
    /// </remarks>
    public class __ExtendedStatus
    {
        /// <summary>
        /// __ExtendedStatus constructor
        /// </summary>
        /// <param name="obj">ManagementObject</param>
        public __ExtendedStatus(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// ManagementObject for the __ExtendedStatus class.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// WMI Property: Description
        /// Data Type: string - System.String
        /// </summary>
        public string Description
        {
            get
            {
                return ManagementObject["Description"] as string;
            }
            set
            {
                ManagementObject["Description"] = value;
            }
        }

        /// <summary>
        /// WMI Property: Operation
        /// Data Type: string - System.String
        /// </summary>
        public string Operation
        {
            get
            {
                return ManagementObject["Operation"] as string;
            }
            set
            {
                ManagementObject["Operation"] = value;
            }
        }

        /// <summary>
        /// WMI Property: ParameterInfo
        /// Data Type: string - System.String
        /// </summary>
        public string ParameterInfo
        {
            get
            {
                return ManagementObject["ParameterInfo"] as string;
            }
            set
            {
                ManagementObject["ParameterInfo"] = value;
            }
        }

        /// <summary>
        /// WMI Property: ProviderName
        /// Data Type: string - System.String
        /// </summary>
        public string ProviderName
        {
            get
            {
                return ManagementObject["ProviderName"] as string;
            }
            set
            {
                ManagementObject["ProviderName"] = value;
            }
        }

        /// <summary>
        /// WMI Property: StatusCode
        /// Data Type: uint - System.UInt32
        /// Values: 
        /// </summary>
        public uint? StatusCode
        {
            get
            {
                return ManagementObject["StatusCode"] as uint?;
            }
            set
            {
                ManagementObject["StatusCode"] = value;
            }
        }

        /// <summary>
        /// Method: Enumerates all __ExtendedStatus instances.
        /// </summary>
        /// <param name="computerName">Target computer for the WMI query</param>
        /// <param name="filter">Additional filter to refine WMI query</param>
        /// <param name="connectTimeout">ManagementObjectSearcher.Options.Timeout value, in minutes</param>
        /// <returns>Collection of __ExtendedStatus</returns>
        public static IList<__ExtendedStatus> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<__ExtendedStatus> collection = new List<__ExtendedStatus>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect();
            string wmiQuery = "select * from __ExtendedStatus";
            if (!string.IsNullOrEmpty(filter)) { wmiQuery = wmiQuery + " where " + filter; }
            var query = new ObjectQuery(wmiQuery);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

            foreach (ManagementObject wmiObj in searcher.Get())
            {
                collection.Add(new __ExtendedStatus(wmiObj));
            }
            return collection;
        }
    }
}
