/*
 * Wraps a WMI __EventGenerator object from the Storage namespace. It has no typed properties, so
 * callers read the underlying ManagementObject through its own indexer. GetInstances lists the
 * class's instances on a given computer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    /// <summary>
    /// Base class for classes that generate events, such as timer instructions
    /// </summary>
    public class __EventGenerator
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        public __EventGenerator(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        #region Static methods

        /// <summary>
        /// Connects, then runs select * from __EventGenerator and wraps each result. Any where
        /// clause is taken verbatim from filter. An empty or null filter returns all instances.
        /// </summary>
        public static IList<__EventGenerator> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retCollection = new List<__EventGenerator>();
             ManagementScope scope =  new ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage"); 
                scope.Connect();

                string pathText = "select * from __EventGenerator";
                if (!string.IsNullOrEmpty(filter))
                {
                    pathText = pathText + " where " + filter;
                }
                
                ObjectQuery options = new ObjectQuery(pathText);
                
                var searcher = new ManagementObjectSearcher(scope, options);
                // connectTimeout counts minutes, because it fills the minutes slot of the
                // TimeSpan.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                foreach (System.Management.ManagementObject obj in searcher.Get())
                    retCollection.Add(new __EventGenerator(obj));

                return retCollection;
        }

        #endregion
    }
}
