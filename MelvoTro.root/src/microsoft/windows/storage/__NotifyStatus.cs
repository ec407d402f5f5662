namespace MelvoTro.root.microsoft.windows.storage
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management;

    /// <remarks>
    /// Auto-Generated class.
    /// The __NotifyStatus class is used to notify another object of status-related information for some operation such as NotifyStatus and OperationTimeout.
    /// </remarks>
    public class __NotifyStatus
    {
        /// <summary>
        /// __NotifyStatus constructor
        /// </summary>
        /// <param name="obj">ManagementObject</param>
        public __NotifyStatus(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// ManagementObject for the __NotifyStatus class.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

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
        /// Method: Enumerates all __NotifyStatus instances.
        /// </summary>
        /// <param name="computerName">Target computer for the WMI query</param>
        /// <param name="filter">Additional filter to refine WMI query</param>
        /// <param name="connectTimeout">ManagementObjectSearcher.Options.Timeout value, in minutes</param>
        /// <returns>Collection of __NotifyStatus</returns>
        public static IList<__NotifyStatus> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<__NotifyStatus> collection = new List<__NotifyStatus>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect();
            string wmiQuery = "select * from __NotifyStatus";
            if (!string.IsNullOrEmpty(filter)) { wmiQuery = wmiQuery + " where " + filter; }
            var query = new ObjectQuery(wmiQuery);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

            foreach (ManagementObject wmiObj in searcher.Get())
            {
                collection.Add(new __NotifyStatus(wmiObj));
            }
            return collection;
        }
    }
}
