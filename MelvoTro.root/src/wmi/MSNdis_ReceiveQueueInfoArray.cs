/*
 * Exposes MSNdis_ReceiveQueueInfoArray instances from a machine's Root\WMI namespace as wrappers
 * over a held ManagementObject, with nullable typed properties for the numeric values and untyped
 * ones for Header and Queue. GetInstances connects and queries, optionally with a where clause,
 * and wraps each result. The searcher and its result collection are scoped with using, so both are
 * disposed once the loop ends.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    
    public class MSNdis_ReceiveQueueInfoArray
    {

        public ManagementObject ManagementObject { get; set; }

        public uint? ElementSize {
            get {
                return ManagementObject["ElementSize"] as uint?;
            } 
            set {
                ManagementObject["ElementSize"] = value;
            } 
        }

        public uint? FirstElementOffset {
            get {
                return ManagementObject["FirstElementOffset"] as uint?;
            } 
            set {
                ManagementObject["FirstElementOffset"] = value;
            } 
        }

        /// <summary>
        /// Returned without a cast, so callers get the raw stored value and must inspect its type
        /// themselves.
        /// </summary>
        public object Header {
            get {
                return ManagementObject["Header"];
            } 
            set {
                ManagementObject["Header"] = value;
            } 
        }

        public uint? NumElements {
            get {
                return ManagementObject["NumElements"] as uint?;
            } 
            set {
                ManagementObject["NumElements"] = value;
            } 
        }

        /// <summary>
        /// Gives the stored array as object[]; a null value, or one of another array type, yields
        /// null.
        /// </summary>
        public object[] Queue {
            get {
                return ManagementObject["Queue"] as object[];
            } 
            set {
                ManagementObject["Queue"] = value;
            } 
        }

        public MSNdis_ReceiveQueueInfoArray(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_ReceiveQueueInfoArray> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retVal = new List<MSNdis_ReceiveQueueInfoArray>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // With computerName "." this connects to \\.\Root\WMI on the local machine; a
            // connection failure throws before the searcher is created.
            scope.Connect();
            var q = "select * from MSNdis_ReceiveQueueInfoArray";
            if (!string.IsNullOrEmpty(filter))
            {
                q = q + " where " + filter;
            }
            var qry = new ObjectQuery(q);
            // The using block releases the searcher when the method leaves, including when Get or
            // the loop throws.
            using (var searcher = new ManagementObjectSearcher(scope, qry))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // Disposal covers the result collection only after every wrapper has been added,
                // so the loop reads all items before the collection is released.
                using (var queryCollection = searcher.Get())
                {
                    foreach (var mo in queryCollection)
                    {
                        retVal.Add(new MSNdis_ReceiveQueueInfoArray((ManagementObject)mo));
                    }
                }
            }

            return retVal;
        }

    }
}
