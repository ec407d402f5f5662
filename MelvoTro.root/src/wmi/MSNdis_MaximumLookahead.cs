/*
 * Queries MSNdis_MaximumLookahead instances in a machine's Root\WMI namespace and wraps each one,
 * so its Active, InstanceName and NdisMaximumLookahead values can be read as nullable typed
 * properties. The work runs from GetInstances (connect, build the query, search, wrap) to the
 * property accessors over the stored ManagementObject. Setters do not persist anything to WMI.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    
    public class MSNdis_MaximumLookahead
    {

        public ManagementObject ManagementObject { get; set; }

        public bool? Active {
            get {
                return ManagementObject["Active"] as bool?;
            } 
            set {
                ManagementObject["Active"] = value;
            } 
        }

        public string InstanceName {
            get {
                return ManagementObject["InstanceName"] as string;
            } 
            set {
                ManagementObject["InstanceName"] = value;
            } 
        }

        public uint? NdisMaximumLookahead {
            get {
                // Unboxing with as uint? needs an exact type match: a value boxed as uint 4 gives
                // 4, but one boxed as int 4 gives null.
                return ManagementObject["NdisMaximumLookahead"] as uint?;
            } 
            set {
                ManagementObject["NdisMaximumLookahead"] = value;
            } 
        }

        public MSNdis_MaximumLookahead(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_MaximumLookahead> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retVal = new List<MSNdis_MaximumLookahead>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect is called before the searcher is built, so a bad computer name or an access
            // failure raises here rather than during the search.
            scope.Connect();
            var q = "select * from MSNdis_MaximumLookahead";
            if (!string.IsNullOrEmpty(filter))
            {
                q = q + " where " + filter;
            }
            var qry = new ObjectQuery(q);
            var searcher = new ManagementObjectSearcher(scope, qry);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            var queryCollection = searcher.Get();
            foreach (var mo in queryCollection)
            {
                retVal.Add(new MSNdis_MaximumLookahead((ManagementObject)mo));
            }

            return retVal;
        }

    }
}
