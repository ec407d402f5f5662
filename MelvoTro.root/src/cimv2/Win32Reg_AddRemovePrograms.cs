/*
 * Wraps one Win32Reg_AddRemovePrograms WMI object and exposes its DisplayName, InstallDate,
 * ProdID, Publisher and Version values as strings that are read and written through the indexer.
 * GetInstances queries root\cimv2 on the given computer, optionally narrowed by a WQL condition,
 * and wraps each result in a list. It releases the searcher and the result collection through
 * using blocks once enumeration ends. Setters change only the in-memory object until a caller
 * commits it.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// WMI Class Win32Reg_AddRemovePrograms
    /// </summary>
    public class Win32Reg_AddRemovePrograms
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// ManagementObject.DisplayName
        /// </summary>
        public string DisplayName
        {
            get { return ManagementObject["DisplayName"] as string; }
            set { ManagementObject["DisplayName"] = value; }
        }

        /// <summary>
        /// ManagementObject.InstallDate
        /// </summary>
        public string InstallDate
        {
            // InstallDate is exposed as a raw string with no date conversion, so callers must
            // parse whatever format WMI stores. A value that is not a string reads as null.
            get { return ManagementObject["InstallDate"] as string; }
            set { ManagementObject["InstallDate"] = value; }
        }

        /// <summary>
        /// ManagementObject.ProdID
        /// </summary>
        public string ProdID
        {
            get { return ManagementObject["ProdID"] as string; }
            set { ManagementObject["ProdID"] = value; }
        }

        /// <summary>
        /// ManagementObject.Publisher
        /// </summary>
        public string Publisher
        {
            get { return ManagementObject["Publisher"] as string; }
            set { ManagementObject["Publisher"] = value; }
        }

        /// <summary>
        /// ManagementObject.Version
        /// </summary>
        public string Version
        {
            get { return ManagementObject["Version"] as string; }
            set { ManagementObject["Version"] = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Win32Reg_AddRemovePrograms"/> class.
        /// </summary>
        /// <param name="obj">The wmi object.</param>
        public Win32Reg_AddRemovePrograms(ManagementObject obj)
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
        public static IList<Win32Reg_AddRemovePrograms> GetInstances(string computerName = "." ,string filter = "" ,  int connectTimeout = 20)
        {
            var entities = new List<Win32Reg_AddRemovePrograms>();
            var thisScope = new ManagementScope( @"\\" + computerName + @"\root\cimv2");
            thisScope.Connect();
            // The condition is appended verbatim. For example, filter "DisplayName = 'Editor'"
            // yields "select * from Win32Reg_AddRemovePrograms where DisplayName = 'Editor'", and
            // an empty filter returns every instance.
            var path = new ObjectQuery("select * from Win32Reg_AddRemovePrograms" + ((!string.IsNullOrEmpty(filter))? " where "+filter:""));
            // The nested using blocks dispose the collection and then the searcher as control
            // leaves them, even if enumeration throws. The wrapped objects already added stay
            // referenced by the list.
            using (var searcher = new ManagementObjectSearcher(thisScope, path))
            {
                // TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes, so
                // the default 20 allows the search 20 minutes.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var queryCollection = searcher.Get())
                {
                    foreach (var o in queryCollection)
                    {
                        var wmi = (ManagementObject) o;
                        entities.Add(new Win32Reg_AddRemovePrograms(wmi));
                    }
                }
            }
            // When the query matches nothing, an empty list is returned rather than null.
            return entities;
        }
    }
}
