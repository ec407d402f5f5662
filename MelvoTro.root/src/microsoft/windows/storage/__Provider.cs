/*
 * Wraps a WMI __Provider object from the Storage namespace and exposes only its Name, read through
 * the wrapped ManagementObject. GetInstances connects to a computer, selects all instances of the
 * class with an optional WQL condition and wraps each one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    /// <summary>
    /// Abstract base class for provider registrations
    /// </summary>
    public class __Provider
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Name of the provider
        /// </summary>
        public string Name
        {
            get
            {
                // Null when the name is unset or is not a string.
                return this.ManagementObject["Name"] as string; 
            }
            set
            {
                this.ManagementObject["Name"] = value;
            }
        }

        public __Provider(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        #region Static methods

        /// <summary>
        /// computerName is spliced into the scope path, so "." gives
        /// \\.\Root\Microsoft\Windows\Storage. Errors from Connect or Get are not caught and reach
        /// the caller.
        /// </summary>
        public static IList<__Provider> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retCollection = new List<__Provider>();
             ManagementScope scope =  new ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage"); 
                scope.Connect();

                string pathText = "select * from __Provider";
                if (!string.IsNullOrEmpty(filter))
                {
                    pathText = pathText + " where " + filter;
                }
                
                ObjectQuery options = new ObjectQuery(pathText);
                
                var searcher = new ManagementObjectSearcher(scope, options);
                // connectTimeout is read as minutes and bounds only the query, not the connection
                // made above.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                foreach (System.Management.ManagementObject obj in searcher.Get())
                    retCollection.Add(new __Provider(obj));

                return retCollection;
        }

        #endregion
    }
}
