/*
 * Wraps instances of the MSNdis_80211_NetworkTypesSupported class in a machine's Root\WMI
 * namespace. GetInstances is the entry point: it connects to the namespace, runs a select query
 * with an optional where clause, and wraps each result in this class. The properties then read and
 * write named values on the held ManagementObject. Setters change only that in-memory object,
 * because nothing in this class writes it back to WMI.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    
    public class MSNdis_80211_NetworkTypesSupported
    {

        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Like every getter here, this dereferences ManagementObject, so a wrapper built with null
        /// throws NullReferenceException on first use.
        /// </summary>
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

        /// <summary>
        /// Returns the stored array without converting its elements; a null value, or one that is
        /// not an object array, gives null.
        /// </summary>
        public object[] Ndis80211NetworkTypes {
            get {
                return ManagementObject["Ndis80211NetworkTypes"] as object[];
            } 
            set {
                ManagementObject["Ndis80211NetworkTypes"] = value;
            } 
        }

        public uint? NumberOfItems {
            get {
                return ManagementObject["NumberOfItems"] as uint?;
            } 
            set {
                ManagementObject["NumberOfItems"] = value;
            } 
        }

        public MSNdis_80211_NetworkTypesSupported(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_80211_NetworkTypesSupported> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retVal = new List<MSNdis_80211_NetworkTypesSupported>();
            // With the default computerName "." this builds \\.\Root\WMI, the local machine; if
            // Connect fails, its exception ends the call before any query runs.
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var q = "select * from MSNdis_80211_NetworkTypesSupported";
            if (!string.IsNullOrEmpty(filter))
            {
                q = q + " where " + filter;
            }
            var qry = new ObjectQuery(q);
            var searcher = new ManagementObjectSearcher(scope, qry);
            // The TimeSpan is built from minutes, so the default of 20 gives a 20-minute query
            // timeout.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            var queryCollection = searcher.Get();
            foreach (var mo in queryCollection)
            {
                retVal.Add(new MSNdis_80211_NetworkTypesSupported((ManagementObject)mo));
            }

            return retVal;
        }

    }
}
