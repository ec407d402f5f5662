/*
 * Wraps MSNdis_WmiHDSplitCurrentConfig instances from a machine's Root\WMI namespace so that their
 * size, capability and flag values can be read as nullable uints, with Header left untyped.
 * GetInstances builds the namespace path from the computer name, connects, appends an optional
 * where clause, sets a timeout in minutes and wraps each result. All properties go through the one
 * stored ManagementObject, and setters change only that local copy.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    
    public class MSNdis_WmiHDSplitCurrentConfig
    {

        public ManagementObject ManagementObject { get; set; }

        public uint? BackfillSize {
            get {
                return ManagementObject["BackfillSize"] as uint?;
            } 
            set {
                ManagementObject["BackfillSize"] = value;
            } 
        }

        /// <summary>
        /// Like the other uint? members here, this yields null for a null value and for any value
        /// not boxed as uint, so 0 and null stay distinct.
        /// </summary>
        public uint? CurrentCapabilities {
            get {
                return ManagementObject["CurrentCapabilities"] as uint?;
            } 
            set {
                ManagementObject["CurrentCapabilities"] = value;
            } 
        }

        public uint? HardwareCapabilities {
            get {
                return ManagementObject["HardwareCapabilities"] as uint?;
            } 
            set {
                ManagementObject["HardwareCapabilities"] = value;
            } 
        }

        public uint? HDSplitCombineFlags {
            get {
                return ManagementObject["HDSplitCombineFlags"] as uint?;
            } 
            set {
                ManagementObject["HDSplitCombineFlags"] = value;
            } 
        }

        public uint? HDSplitFlags {
            get {
                return ManagementObject["HDSplitFlags"] as uint?;
            } 
            set {
                ManagementObject["HDSplitFlags"] = value;
            } 
        }

        /// <summary>
        /// Untyped in both directions; the caller must check what System.Management returned before
        /// using it.
        /// </summary>
        public object Header {
            get {
                return ManagementObject["Header"];
            } 
            set {
                ManagementObject["Header"] = value;
            } 
        }

        public uint? MaxHeaderSize {
            get {
                return ManagementObject["MaxHeaderSize"] as uint?;
            } 
            set {
                ManagementObject["MaxHeaderSize"] = value;
            } 
        }

        public MSNdis_WmiHDSplitCurrentConfig(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_WmiHDSplitCurrentConfig> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retVal = new List<MSNdis_WmiHDSplitCurrentConfig>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // A failing Connect throws here, so no partial list is ever returned.
            scope.Connect();
            var q = "select * from MSNdis_WmiHDSplitCurrentConfig";
            if (!string.IsNullOrEmpty(filter))
            {
                // Appended verbatim: "MaxHeaderSize = 128" gives "select * from
                // MSNdis_WmiHDSplitCurrentConfig where MaxHeaderSize = 128". A null or empty
                // filter returns every instance.
                q = q + " where " + filter;
            }
            var qry = new ObjectQuery(q);
            var searcher = new ManagementObjectSearcher(scope, qry);
            // Minutes, not seconds: the default 20 gives a 20-minute limit.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            var queryCollection = searcher.Get();
            foreach (var mo in queryCollection)
            {
                // One wrapper is made per result, in the order the collection enumerates them; a
                // result that is not a ManagementObject throws InvalidCastException.
                retVal.Add(new MSNdis_WmiHDSplitCurrentConfig((ManagementObject)mo));
            }

            return retVal;
        }

    }
}
