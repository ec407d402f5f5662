namespace MelvoTro.root.cimv2
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    using System.ComponentModel.Design.Serialization;
    using System.Linq;

    // Summary:
    //     The Win32_OfflineFilesConnectionInfo WMI class represents the connectivity status of the Offline Files share. If the share is inactive, an OfflineReason associated with the share is provided.
    public class Win32_OfflineFilesConnectionInfo
    {
        // property.declaration from property.generic
        public System.Management.ManagementObject ManagementObject { get; set; }

        // property.declaration from property.uint
        /// <summary>ConnectState contains the connection status, or availability, of the Offline Files share. Valid values are: 

        /// 0 ==> Connection status is unknown.

        /// 1 ==> If this member is 1, Offline Files is forcing a reconnect to the Offline Files share to determine its current connection status.

        /// 2 ==> If this member is 2, the connection status on the Offline Files share is valid.

        /// 0xFFFFFFFF ==> Connection status is unavailable per an unspecified reason.

        /// </summary>
        public System.Nullable<uint> ConnectState
        {
            get
            {
                return ManagementObject["ConnectState"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["ConnectState"] = value;
            }
        }

        // property.declaration from property.uint
        /// <summary>If the Offline Files share is inactive, this member provides the reason offline files is not active. Valid values are: 

        /// 0 ==> No reason.

        /// 1 ==> Share is missing.

        /// 2 ==> When permissions for shared content have changed and either administrative privileges or ownership of the share is required to access the shared folder. Manual intervention is required in this case. 

        /// 4 ==> Share is slow. For speed detection policy purposes, connection speed is determined by periodically pinging Offline Files.

        /// 8 ==> Share cach is full.

        /// 16 ==> An error occurred.

        /// 64 ==> Administratively offline. The share is administratively set to manual mode despite being connected to the network. You can configure this association by going to Windows Explorer > shared folder > Right-click > Properties > Offline Settings.

        /// 128 ==> The specified offline folder is encrypted and requires logging on using a smart card.

        /// </summary>
        public System.Nullable<uint> OfflineReason
        {
            get
            {
                return ManagementObject["OfflineReason"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["OfflineReason"] = value;
            }
        }

        // Constructor.declaration
        public Win32_OfflineFilesConnectionInfo(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // Enumerates all the instances of the WMI class.declaration
        public static IList<Win32_OfflineFilesConnectionInfo> GetInstances( string computerName  = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Win32_OfflineFilesConnectionInfo>();

            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();

            var queryString = @"select * from Win32_OfflineFilesConnectionInfo";
            if (!String.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var queryObject = new ObjectQuery(queryString);

            var searcher = new ManagementObjectSearcher(managementScope, queryObject);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject obj in searcher.Get())
            {
                instances.Add(new Win32_OfflineFilesConnectionInfo(obj));
            }

            return instances;
        }
    }
}
