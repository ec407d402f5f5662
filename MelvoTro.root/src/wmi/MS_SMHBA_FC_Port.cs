/*
 * Wraps one MS_SMHBA_FC_Port object from root\WMI. The name and FC-4 type properties come back as
 * byte arrays through the cimv2 conversion helper, and the numeric and string properties come back
 * through as casts. GetInstances connects to the given machine, runs the query with an optional
 * condition and wraps each result, so every accessor on a returned wrapper reads the object that
 * the searcher produced.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
    public class MS_SMHBA_FC_Port {
        public MS_SMHBA_FC_Port(ManagementObject obj) {
            ManagementObject = obj;
        }

        public ManagementObject ManagementObject { get; set; }

        public byte?[] FabricName {
            // The array is not cast here. The helper decides how the raw value becomes a byte?[].
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["FabricName"]);
            set => ManagementObject["FabricName"] = value;
        }

        public uint? FcId {
            get => ManagementObject["FcId"] as uint?;
            set => ManagementObject["FcId"] = value;
        }

        public byte?[] NodeWWN {
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["NodeWWN"]);
            set => ManagementObject["NodeWWN"] = value;
        }

        public uint? NumberofDiscoveredPorts {
            get => ManagementObject["NumberofDiscoveredPorts"] as uint?;
            set => ManagementObject["NumberofDiscoveredPorts"] = value;
        }

        /// <summary>
        /// A value boxed as any type other than byte, such as ushort, reads as null.
        /// </summary>
        public byte? NumberofPhys {
            get => ManagementObject["NumberofPhys"] as byte?;
            set => ManagementObject["NumberofPhys"] = value;
        }

        public byte?[] PortActiveFc4Types {
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["PortActiveFc4Types"]);
            set => ManagementObject["PortActiveFc4Types"] = value;
        }

        public uint? PortSupportedClassofService {
            get => ManagementObject["PortSupportedClassofService"] as uint?;
            set => ManagementObject["PortSupportedClassofService"] = value;
        }

        public byte?[] PortSupportedFc4Types {
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["PortSupportedFc4Types"]);
            set => ManagementObject["PortSupportedFc4Types"] = value;
        }

        public string PortSymbolicName {
            get => ManagementObject["PortSymbolicName"] as string;
            set => ManagementObject["PortSymbolicName"] = value;
        }

        public byte?[] PortWWN {
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["PortWWN"]);
            set => ManagementObject["PortWWN"] = value;
        }

        public static IList<MS_SMHBA_FC_Port> GetInstances(string computerName = ".", string filter = "",
                                                           int connectTimeout = 20) {
            var coll = new List<MS_SMHBA_FC_Port>();
            var scope = new ManagementScope($"\\\\{computerName}\\Root\\WMI");
            scope.Connect();

            var query = "select * from MS_SMHBA_FC_Port";
            if (!string.IsNullOrEmpty(filter)) {
                // With the filter FcId = 5, the query becomes select * from MS_SMHBA_FC_Port where
                // FcId = 5.
                query += " where " + filter;
            }

            var q = new ObjectQuery(query);

            // The searcher is built each time from the scope connected above. By default its
            // Timeout, new TimeSpan(0, 20, 0), is 20 minutes.
            var searcher = new ManagementObjectSearcher(scope, q);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mObj in searcher.Get()) {
                coll.Add(new MS_SMHBA_FC_Port(mObj));
            }

            // If the class has no instances on that machine, the method returns an empty list, not
            // null.
            return coll;
        }
    }
}
