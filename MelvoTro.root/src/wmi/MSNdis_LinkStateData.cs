/*
 * Wraps MSNdis_LinkStateData instances in root\WMI. It exposes the link's connect and duplex
 * states, its flags and its receive and transmit speeds as nullable typed properties over one
 * ManagementObject. Header is passed through untyped. GetInstances connects, queries and wraps
 * every result. Setters edit the local object until ManagementObject.Put is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Management;
using System.Threading;

namespace MelvoTro.root.wmi {
    public class MSNdis_LinkStateData {
        public ManagementObject ManagementObject { get; set; }
        public uint? AutoNegotiationFlags {
            get {
                // Each uint? property here reads null when the value is missing or not boxed as
                // uint; the code does not interpret the states or flag bits.
                return ManagementObject["AutoNegotiationFlags"] as uint?;
            }
            set {
                ManagementObject["AutoNegotiationFlags"] = value;
            }
        }
        public object Header {
            get {
                // Returned without a cast, so callers must inspect the runtime type; the setter
                // stores whatever object is given.
                return ManagementObject["Header"];
            }
            set {
                ManagementObject["Header"] = value;
            }
        }
        public uint? MediaConnectState {
            get {
                return ManagementObject["MediaConnectState"] as uint?;
            }
            set {
                ManagementObject["MediaConnectState"] = value;
            }
        }
        public uint? MediaDuplexState {
            get {
                return ManagementObject["MediaDuplexState"] as uint?;
            }
            set {
                ManagementObject["MediaDuplexState"] = value;
            }
        }
        public uint? PauseFunctions {
            get {
                return ManagementObject["PauseFunctions"] as uint?;
            }
            set {
                ManagementObject["PauseFunctions"] = value;
            }
        }
        public ulong? RcvLinkSpeed {
            get {
                // The receive and transmit speeds are 64-bit unsigned values. A value boxed as any
                // other type reads as null.
                return ManagementObject["RcvLinkSpeed"] as ulong?;
            }
            set {
                ManagementObject["RcvLinkSpeed"] = value;
            }
        }
        public ulong? XmitLinkSpeed {
            get {
                return ManagementObject["XmitLinkSpeed"] as ulong?;
            }
            set {
                ManagementObject["XmitLinkSpeed"] = value;
            }
        }
        public MSNdis_LinkStateData(ManagementObject obj) { ManagementObject = obj; }
        
        public static IList<MSNdis_LinkStateData> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSNdis_LinkStateData> mcol = new List<MSNdis_LinkStateData>();
            // "." gives the local \\.\Root\WMI; Connect throws if that scope can't be opened.
            ManagementScope mScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            mScope.Connect();
            string query = "select * from MSNdis_LinkStateData";
            // The filter is appended verbatim, so "MediaConnectState = 1" yields "select * from
            // MSNdis_LinkStateData where MediaConnectState = 1".
            if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
            ObjectQuery objQuery = new ObjectQuery(query);
            ManagementObjectSearcher mSearcher = new ManagementObjectSearcher(mScope, objQuery);
            // The second TimeSpan argument is minutes, so connectTimeout = 20 sets a 20-minute
            // search timeout.
            mSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mObj in mSearcher.Get())
            {
                mcol.Add(new MSNdis_LinkStateData(mObj));
            }
            return mcol;
        }
    }
}
