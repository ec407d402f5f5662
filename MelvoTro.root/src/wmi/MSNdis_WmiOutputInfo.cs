/*
 * Wraps MSNdis_WmiOutputInfo instances from a machine's Root\WMI namespace as typed views over one
 * ManagementObject each. GetInstances connects to the namespace, runs the query with an optional
 * where clause and wraps every result. Properties map to stored values by name and use nullable
 * byte or uint types, with Header untyped. Setters do not write anything back to WMI.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    
    public class MSNdis_WmiOutputInfo
    {

        public ManagementObject ManagementObject { get; set; }

        public uint? DataOffset {
            get {
                return ManagementObject["DataOffset"] as uint?;
            } 
            set {
                ManagementObject["DataOffset"] = value;
            } 
        }

        public uint? Flags {
            get {
                return ManagementObject["Flags"] as uint?;
            } 
            set {
                ManagementObject["Flags"] = value;
            } 
        }

        /// <summary>
        /// Returned as the raw stored value; callers must test its runtime type.
        /// </summary>
        public object Header {
            get {
                return ManagementObject["Header"];
            } 
            set {
                ManagementObject["Header"] = value;
            } 
        }

        /// <summary>
        /// as byte? needs a value boxed exactly as byte: a byte 2 gives 2, but an int 2 gives null.
        /// </summary>
        public byte? Padding1 {
            get {
                return ManagementObject["Padding1"] as byte?;
            } 
            set {
                ManagementObject["Padding1"] = value;
            } 
        }

        /// <summary>
        /// Unlike Padding1, this is read as uint?, so the two padding values need different stored
        /// types to yield a value.
        /// </summary>
        public uint? Padding2 {
            get {
                return ManagementObject["Padding2"] as uint?;
            } 
            set {
                ManagementObject["Padding2"] = value;
            } 
        }

        public byte? SupportedRevision {
            get {
                return ManagementObject["SupportedRevision"] as byte?;
            } 
            set {
                ManagementObject["SupportedRevision"] = value;
            } 
        }

        public MSNdis_WmiOutputInfo(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_WmiOutputInfo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retVal = new List<MSNdis_WmiOutputInfo>();
            // The default "." gives \\.\Root\WMI, the local namespace, and any Connect failure
            // propagates to the caller.
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var q = "select * from MSNdis_WmiOutputInfo";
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
                // The cast throws InvalidCastException for any item that is not a
                // ManagementObject; with no matches the loop adds nothing and an empty list is
                // returned.
                retVal.Add(new MSNdis_WmiOutputInfo((ManagementObject)mo));
            }

            return retVal;
        }

    }
}
