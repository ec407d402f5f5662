/*
 * Wraps __SystemClass instances from Root\StandardCimv2\embedded. The class exposes no typed
 * properties, so callers work through ManagementObject directly. GetInstances connects to the
 * namespace, runs select * from __SystemClass with an optional where clause, and wraps each
 * result, with the search timeout given in minutes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.standardcimv2.embedded
{
    public class __SystemClass
    {
        #region Properties

        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }
        #endregion

        #region Constructor

        public __SystemClass(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        #endregion

        #region Static Methods

        public static IList<__SystemClass> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<__SystemClass> instances = new List<__SystemClass>();

            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\StandardCimv2\embedded");
            scope.Connect();

            // A null or empty filter returns every instance. Otherwise the filter text follows "
            // where " unchanged.
            string query = @"select * from __SystemClass";

            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;

            ObjectQuery objectQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            // The timeout is in minutes, so the default of 20 gives twenty minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject obj in searcher.Get())
            {
                instances.Add(new __SystemClass(obj));
            }

            return instances;
        }
        #endregion

        #region Methods
        #endregion
    }
}
