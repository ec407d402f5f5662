/*
 * Wraps __SecurityRelatedClass instances from Root\StandardCimv2\embedded with no typed
 * properties. GetInstances connects, selects with an optional where clause, and wraps each
 * returned ManagementObject. Callers read any values through that object's indexer.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.standardcimv2.embedded
{
    public class __SecurityRelatedClass
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        public __SecurityRelatedClass(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<__SecurityRelatedClass> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<__SecurityRelatedClass>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\StandardCimv2\embedded");
            scope.Connect();
            var queryStr = "select * from __SecurityRelatedClass";
            if(!string.IsNullOrEmpty(filter))
                queryStr += " where " + filter;
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope,query);
            // The timeout is in minutes, 20 by default. It applies to the search only, after
            // Connect has already run.
            searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
            foreach (ManagementObject wmiObj in searcher.Get())
                result.Add(new __SecurityRelatedClass(wmiObj));
            return result;
        }

    }
}
