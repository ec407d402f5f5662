/*
 * Wraps one Win32_OfflineFilesChangeInfo WMI object and exposes its six values as nullable
 * booleans. GetInstances connects to root\cimv2 on the named computer, runs a select with an
 * optional WQL condition, and wraps each returned object in a list. Each getter reads the value
 * held by the wrapped object, and each setter changes only that local copy.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// WMI Class Win32_OfflineFilesChangeInfo
    /// </summary>
    public class Win32_OfflineFilesChangeInfo
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// ManagementObject.CreatedOffline
        /// </summary>
        public bool? CreatedOffline
        {
            // The as bool? cast yields null both when WMI has no value and when the stored value
            // is not a boxed bool. A null result should therefore be read as unknown, not as
            // false; the same holds for every property in this class.
            get { return ManagementObject["CreatedOffline"] as bool?; }
            // A null clears the value on the in-memory object, and nothing is written back unless
            // the object is committed with Put.
            set { ManagementObject["CreatedOffline"] = value; }
        }

        /// <summary>
        /// ManagementObject.DeletedOffline
        /// </summary>
        public bool? DeletedOffline
        {
            get { return ManagementObject["DeletedOffline"] as bool?; }
            set { ManagementObject["DeletedOffline"] = value; }
        }

        /// <summary>
        /// ManagementObject.Dirty
        /// </summary>
        public bool? Dirty
        {
            get { return ManagementObject["Dirty"] as bool?; }
            set { ManagementObject["Dirty"] = value; }
        }

        /// <summary>
        /// ManagementObject.ModifiedAttributes
        /// </summary>
        public bool? ModifiedAttributes
        {
            get { return ManagementObject["ModifiedAttributes"] as bool?; }
            set { ManagementObject["ModifiedAttributes"] = value; }
        }

        /// <summary>
        /// ManagementObject.ModifiedData
        /// </summary>
        public bool? ModifiedData
        {
            get { return ManagementObject["ModifiedData"] as bool?; }
            set { ManagementObject["ModifiedData"] = value; }
        }

        /// <summary>
        /// ManagementObject.ModifiedTime
        /// </summary>
        public bool? ModifiedTime
        {
            get { return ManagementObject["ModifiedTime"] as bool?; }
            set { ManagementObject["ModifiedTime"] = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Win32_OfflineFilesChangeInfo"/> class.
        /// </summary>
        /// <param name="obj">The wmi object.</param>
        public Win32_OfflineFilesChangeInfo(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Gets wmi class instances.
        /// </summary>
        /// <param name="computerName">ComputerName to connect</param>
        /// <param name="filter">The filter.</param>
        /// <param name="connectTimeout">Connection timeout.</param>
        /// <returns>Class instances</returns>
        public static IList<Win32_OfflineFilesChangeInfo> GetInstances(string computerName = "." ,string filter = "" ,  int connectTimeout = 20)
        {
            var entities = new List<Win32_OfflineFilesChangeInfo>();
            var thisScope = new ManagementScope( @"\\" + computerName + @"\root\cimv2");
            // Connect runs before the query, so a host that cannot be reached raises an exception
            // here, before any search starts.
            thisScope.Connect();
            // The filter is added after " where " unchanged. For example, "Dirty = TRUE" gives
            // "select * from Win32_OfflineFilesChangeInfo where Dirty = TRUE".
            var path = new ObjectQuery("select * from Win32_OfflineFilesChangeInfo" + ((!string.IsNullOrEmpty(filter))? " where "+filter:""));
            var searcher = new ManagementObjectSearcher(thisScope, path);
            // TimeSpan(0, connectTimeout, 0) reads the argument as minutes, so the default 20
            // gives a 20-minute limit on the search.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            var queryCollection = searcher.Get();
            foreach (var o in queryCollection)
            {
                var wmi = (ManagementObject) o;
                entities.Add(new Win32_OfflineFilesChangeInfo(wmi));
            }
            // The list is empty, not null, when nothing matches.
            return entities;
        }
    }
}
