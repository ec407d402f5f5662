/*
 * Wraps CtlGuidWpdShellExtension instances from Root\WMI and exposes their Flags value as a
 * nullable uint. GetInstances connects first, then queries with an optional where clause and a
 * timeout in minutes, and wraps each returned object.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// CtlGuidWpdShellExtension
    /// </summary>
    public class CtlGuidWpdShellExtension
    {
        /// <summary>
        /// ManagementObject
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? Flags
        {
            get { return this.ManagementObject["Flags"] as uint?; }
            // The setter touches only the wrapped object's local copy, so committing it needs the
            // caller to call Put on the ManagementObject.
            set { this.ManagementObject["Flags"] = value; }
        }

        /// <summary>
        /// Properties dereference the stored object on every access, so it must not be null.
        /// </summary>
        public CtlGuidWpdShellExtension(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Retrieves a collection of CtlGuidWpdShellExtension
        /// </summary>
        public static IList<CtlGuidWpdShellExtension> GetInstances(
        string computerName = ".",
        string filter = "",
        int connectTimeout = 20)
        {
            var list = new List<CtlGuidWpdShellExtension>();
        
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
        
            string queryText = "select * from CtlGuidWpdShellExtension";
            if (!String.IsNullOrEmpty(filter))
            {
                // For example, the filter "Flags = 1" gives "select * from
                // CtlGuidWpdShellExtension where Flags = 1".
                queryText += " where " + filter;
            }
            var queryObj = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, queryObj);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            
            foreach (ManagementObject obj in searcher.Get())
            {
                list.Add(new CtlGuidWpdShellExtension(obj));
            }
            return list;
        }
    }
}
