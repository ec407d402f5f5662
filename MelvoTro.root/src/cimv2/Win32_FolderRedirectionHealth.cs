/*
 * Wraps one WMI Win32_FolderRedirectionHealth instance in root\cimv2. Status codes are exposed as
 * byte?, flags as bool? and a GUID as a string. Two timestamps are converted between DMTF strings
 * and DateTime. GetInstances queries the namespace with an optional where clause and wraps each
 * result, and all properties read and write through the shared ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_FolderRedirectionHealth
    {
        public ManagementObject ManagementObject { get; set; }
        public byte? HealthStatus
        {
            // The byte? cast gives null when the stored value is null or is not a boxed byte.
            get { return ManagementObject["HealthStatus"] as byte?; }
            set { ManagementObject["HealthStatus"] = value; }
        }
                
        public DateTime? LastSuccessfulSyncTime
        {
            // A null property yields null. Otherwise the value is treated as a DMTF datetime
            // string and parsed by ManagementDateTimeConverter.ToDateTime.
            get { return ManagementObject["LastSuccessfulSyncTime"] != null ? ManagementDateTimeConverter.ToDateTime(ManagementObject["LastSuccessfulSyncTime"] as string) : (DateTime?)null; }
            // Setting null clears the property. A DateTime is stored as a DMTF string, so it
            // matches the format the getter parses.
            set { ManagementObject["LastSuccessfulSyncTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }
                
        public byte? LastSyncStatus
        {
            get { return ManagementObject["LastSyncStatus"] as byte?; }
            set { ManagementObject["LastSyncStatus"] = value; }
        }
                
        public DateTime? LastSyncTime
        {
            // Uses the same conversion as LastSuccessfulSyncTime: null stays null, and anything
            // else is parsed from DMTF text.
            get { return ManagementObject["LastSyncTime"] != null ? ManagementDateTimeConverter.ToDateTime(ManagementObject["LastSyncTime"] as string) : (DateTime?)null; }
            set { ManagementObject["LastSyncTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }
                
        public bool? OfflineAccessEnabled
        {
            get { return ManagementObject["OfflineAccessEnabled"] as bool?; }
            set { ManagementObject["OfflineAccessEnabled"] = value; }
        }
                
        public string OfflineFileNameFolderGUID
        {
            get { return ManagementObject["OfflineFileNameFolderGUID"] as string; }
            set { ManagementObject["OfflineFileNameFolderGUID"] = value; }
        }
                
        public bool? Redirected
        {
            get { return ManagementObject["Redirected"] as bool?; }
            set { ManagementObject["Redirected"] = value; }
        }
        
        public Win32_FolderRedirectionHealth(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        public static IList<Win32_FolderRedirectionHealth> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var col = new List<Win32_FolderRedirectionHealth>();
            var scope = new ManagementScope(String.Format("\\\\{0}\\root\\cimv2", computerName));
            scope.Connect();
            string query = "select * from Win32_FolderRedirectionHealth";
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            var objectQuery = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            // TimeSpan(0, connectTimeout, 0) sets minutes, so the default gives 20 minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
                col.Add(new Win32_FolderRedirectionHealth(item));
            return col;
        }

    }
}
