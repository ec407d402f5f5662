/*
 * Presents MS_SMHBA_SAS_Port objects from Root\WMI as typed properties over a wrapped
 * ManagementObject. Two byte-array addresses go through a conversion helper on read, and three
 * counts or codes are cast to uint?. GetInstances connects to a machine, runs a select query with
 * an optional where clause and wraps each result in a new list.
 */
namespace MelvoTro.root.wmi
{
    public class MS_SMHBA_SAS_Port
    {
        public MS_SMHBA_SAS_Port(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Property <c>AttachedSASAddress</c>
        /// </summary>
        public byte?[] AttachedSASAddress
        {
            get
            {
                // The raw value is handed to CIM_VolatileStorage.ToNullableByteArray, and its
                // byte?[] result is returned unchanged.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["AttachedSASAddress"]);
            }

            set
            {
                // Writes store the byte?[] array directly, without the helper used on read.
                ManagementObject["AttachedSASAddress"] = value;
            }
        }

        /// <summary>
        /// Property <c>LocalSASAddress</c>
        /// </summary>
        public byte?[] LocalSASAddress
        {
            get
            {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["LocalSASAddress"]);
            }

            set
            {
                ManagementObject["LocalSASAddress"] = value;
            }
        }

        /// <summary>
        /// Property <c>NumberofDiscoveredPorts</c>
        /// </summary>
        public uint? NumberofDiscoveredPorts
        {
            get
            {
                // NumberofDiscoveredPorts, NumberofPhys and PortProtocol read as null unless the
                // value is boxed as uint. PortProtocol is returned as a raw number with no
                // mapping.
                return ManagementObject["NumberofDiscoveredPorts"] as uint?;
            }

            set
            {
                ManagementObject["NumberofDiscoveredPorts"] = value;
            }
        }

        /// <summary>
        /// Property <c>NumberofPhys</c>
        /// </summary>
        public uint? NumberofPhys
        {
            get
            {
                return ManagementObject["NumberofPhys"] as uint?;
            }

            set
            {
                ManagementObject["NumberofPhys"] = value;
            }
        }

        /// <summary>
        /// Property <c>PortProtocol</c>
        /// </summary>
        public uint? PortProtocol
        {
            get
            {
                return ManagementObject["PortProtocol"] as uint?;
            }

            set
            {
                ManagementObject["PortProtocol"] = value;
            }
        }

        public static System.Collections.Generic.IList<MS_SMHBA_SAS_Port> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<MS_SMHBA_SAS_Port>();
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            
            var queryString = "select * from MS_SMHBA_SAS_Port";

            if (!string.IsNullOrEmpty(filter))
            {
                // A filter such as NumberofPhys > 4 becomes where NumberofPhys > 4 at the end of
                // the statement.
                queryString += " where " + filter;
            }

            var queryObj = new System.Management.ObjectQuery(queryString);
            var searcher = new System.Management.ManagementObjectSearcher(scope, queryObj);
            // connectTimeout sets the query timeout in minutes, not seconds: 20 means twenty
            // minutes.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject managementObject in searcher.Get())
            {
                // An empty result leaves the list empty rather than null.
                list.Add(new MS_SMHBA_SAS_Port(managementObject));
            }

            return list;
        }
    }
}
