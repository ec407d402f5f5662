/*
 * Wraps MSiSCSI_HBAInformation objects from Root\WMI; its typed properties read and write named
 * values on one ManagementObject. Flags are bool?, names and versions are string, counts and codes
 * are uint?, two version numbers are byte?, an adapter id is ulong?, and one byte-array value is
 * converted on read. GetInstances connects a scope to the chosen machine, runs a select query with
 * an optional where clause under a timeout, and wraps each result. It disposes the searcher and
 * the result collection before returning. The wrapper holds no state beyond its reference, so
 * every read reflects the object at that moment.
 */
namespace MelvoTro.root.wmi
{
    public class MSiSCSI_HBAInformation
    {
        public MSiSCSI_HBAInformation(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Replacing this reference points every property at the new object. Setting it to null
        /// makes each property access throw NullReferenceException, since no getter or setter
        /// checks it.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Property <c>Active</c>
        /// </summary>
        public bool? Active
        {
            get
            {
                // Active, BiDiScsiCommands, CacheValid, IntegratedTCPIP, MultifunctionDevice and
                // RequiresBinaryIpAddresses all cast to bool?. Null stands for an unset property
                // or for a value not boxed as bool.
                return ManagementObject["Active"] as bool?;
            }

            set
            {
                ManagementObject["Active"] = value;
            }
        }

        /// <summary>
        /// Property <c>AsicVersion</c>
        /// </summary>
        public string AsicVersion
        {
            get
            {
                // String properties use as string, which returns null for a missing value or any
                // non-string value instead of calling ToString.
                return ManagementObject["AsicVersion"] as string;
            }

            set
            {
                ManagementObject["AsicVersion"] = value;
            }
        }

        /// <summary>
        /// Property <c>BiDiScsiCommands</c>
        /// </summary>
        public bool? BiDiScsiCommands
        {
            get
            {
                return ManagementObject["BiDiScsiCommands"] as bool?;
            }

            set
            {
                ManagementObject["BiDiScsiCommands"] = value;
            }
        }

        /// <summary>
        /// Property <c>CacheValid</c>
        /// </summary>
        public bool? CacheValid
        {
            get
            {
                return ManagementObject["CacheValid"] as bool?;
            }

            set
            {
                ManagementObject["CacheValid"] = value;
            }
        }

        /// <summary>
        /// Property <c>DriverName</c>
        /// </summary>
        public string DriverName
        {
            get
            {
                return ManagementObject["DriverName"] as string;
            }

            set
            {
                ManagementObject["DriverName"] = value;
            }
        }

        /// <summary>
        /// Property <c>FirmwareVersion</c>
        /// </summary>
        public string FirmwareVersion
        {
            get
            {
                return ManagementObject["FirmwareVersion"] as string;
            }

            set
            {
                ManagementObject["FirmwareVersion"] = value;
            }
        }

        /// <summary>
        /// Property <c>FunctionalitySupported</c>
        /// </summary>
        public uint? FunctionalitySupported
        {
            get
            {
                // FunctionalitySupported is returned as one raw number with no decoding.
                return ManagementObject["FunctionalitySupported"] as uint?;
            }

            set
            {
                ManagementObject["FunctionalitySupported"] = value;
            }
        }

        /// <summary>
        /// Property <c>GenerationalGuid</c>
        /// </summary>
        public byte?[] GenerationalGuid
        {
            get
            {
                // GenerationalGuid is read as bytes through
                // CIM_VolatileStorage.ToNullableByteArray and is not parsed into a Guid. The
                // setter stores the byte?[] array without that helper.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["GenerationalGuid"]);
            }

            set
            {
                ManagementObject["GenerationalGuid"] = value;
            }
        }

        /// <summary>
        /// Property <c>InstanceName</c>
        /// </summary>
        public string InstanceName
        {
            get
            {
                return ManagementObject["InstanceName"] as string;
            }

            set
            {
                ManagementObject["InstanceName"] = value;
            }
        }

        /// <summary>
        /// Property <c>IntegratedTCPIP</c>
        /// </summary>
        public bool? IntegratedTCPIP
        {
            get
            {
                return ManagementObject["IntegratedTCPIP"] as bool?;
            }

            set
            {
                ManagementObject["IntegratedTCPIP"] = value;
            }
        }

        /// <summary>
        /// Property <c>MaxCDBLength</c>
        /// </summary>
        public uint? MaxCDBLength
        {
            get
            {
                // MaxCDBLength and NumberOfPorts are uint? and read as null unless the value is
                // boxed as uint.
                return ManagementObject["MaxCDBLength"] as uint?;
            }

            set
            {
                ManagementObject["MaxCDBLength"] = value;
            }
        }

        /// <summary>
        /// Property <c>MultifunctionDevice</c>
        /// </summary>
        public bool? MultifunctionDevice
        {
            get
            {
                return ManagementObject["MultifunctionDevice"] as bool?;
            }

            set
            {
                ManagementObject["MultifunctionDevice"] = value;
            }
        }

        /// <summary>
        /// Property <c>NumberOfPorts</c>
        /// </summary>
        public uint? NumberOfPorts
        {
            get
            {
                return ManagementObject["NumberOfPorts"] as uint?;
            }

            set
            {
                ManagementObject["NumberOfPorts"] = value;
            }
        }

        /// <summary>
        /// Property <c>OptionRomVersion</c>
        /// </summary>
        public string OptionRomVersion
        {
            get
            {
                return ManagementObject["OptionRomVersion"] as string;
            }

            set
            {
                ManagementObject["OptionRomVersion"] = value;
            }
        }

        /// <summary>
        /// Property <c>RequiresBinaryIpAddresses</c>
        /// </summary>
        public bool? RequiresBinaryIpAddresses
        {
            get
            {
                return ManagementObject["RequiresBinaryIpAddresses"] as bool?;
            }

            set
            {
                ManagementObject["RequiresBinaryIpAddresses"] = value;
            }
        }

        /// <summary>
        /// Property <c>SerialNumber</c>
        /// </summary>
        public string SerialNumber
        {
            get
            {
                return ManagementObject["SerialNumber"] as string;
            }

            set
            {
                ManagementObject["SerialNumber"] = value;
            }
        }

        /// <summary>
        /// Property <c>Status</c>
        /// </summary>
        public uint? Status
        {
            get
            {
                // Status is a raw uint? code; nothing here maps it to text.
                return ManagementObject["Status"] as uint?;
            }

            set
            {
                ManagementObject["Status"] = value;
            }
        }

        /// <summary>
        /// Property <c>UniqueAdapterId</c>
        /// </summary>
        public ulong? UniqueAdapterId
        {
            get
            {
                // UniqueAdapterId reads as null unless the value is boxed as ulong, so a boxed
                // long would not match.
                return ManagementObject["UniqueAdapterId"] as ulong?;
            }

            set
            {
                ManagementObject["UniqueAdapterId"] = value;
            }
        }

        /// <summary>
        /// Property <c>VendorID</c>
        /// </summary>
        public string VendorID
        {
            get
            {
                return ManagementObject["VendorID"] as string;
            }

            set
            {
                ManagementObject["VendorID"] = value;
            }
        }

        /// <summary>
        /// Property <c>VendorModel</c>
        /// </summary>
        public string VendorModel
        {
            get
            {
                return ManagementObject["VendorModel"] as string;
            }

            set
            {
                ManagementObject["VendorModel"] = value;
            }
        }

        /// <summary>
        /// Property <c>VendorVersion</c>
        /// </summary>
        public string VendorVersion
        {
            get
            {
                return ManagementObject["VendorVersion"] as string;
            }

            set
            {
                ManagementObject["VendorVersion"] = value;
            }
        }

        /// <summary>
        /// Property <c>VersionMax</c>
        /// </summary>
        public byte? VersionMax
        {
            get
            {
                // VersionMax and VersionMin are byte?, and the class reads each one on its own
                // without comparing them.
                return ManagementObject["VersionMax"] as byte?;
            }

            set
            {
                // As with every setter here, the assignment changes only the in-memory object. WMI
                // sees it after the object is committed with Put, which this class never calls.
                ManagementObject["VersionMax"] = value;
            }
        }

        /// <summary>
        /// Property <c>VersionMin</c>
        /// </summary>
        public byte? VersionMin
        {
            get
            {
                return ManagementObject["VersionMin"] as byte?;
            }

            set
            {
                ManagementObject["VersionMin"] = value;
            }
        }

        /// <summary>
        /// Each call opens a new connection and returns a new list. computerName and filter are
        /// inserted into the path and the WQL text as given.
        /// </summary>
        public static System.Collections.Generic.IList<MSiSCSI_HBAInformation> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<MSiSCSI_HBAInformation>();
            // The default "." yields \\.\Root\WMI, which is the local machine.
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            
            var queryString = "select * from MSiSCSI_HBAInformation";

            if (!string.IsNullOrEmpty(filter))
            {
                // With filter "Active = TRUE" the statement becomes select * from
                // MSiSCSI_HBAInformation where Active = TRUE.
                queryString += " where " + filter;
            }

            var queryObj = new System.Management.ObjectQuery(queryString);
            // The searcher is disposed when this block ends, including when Get or the loop
            // throws.
            using (var searcher = new System.Management.ManagementObjectSearcher(scope, queryObj))
            {
                // TimeSpan(0, connectTimeout, 0) means connectTimeout minutes, so the default
                // allows 20 minutes for the query.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                // The result collection is disposed before the searcher because its using block is
                // nested inside.
                using (var results = searcher.Get())
                {
                    foreach (System.Management.ManagementObject managementObject in results)
                    {
                        // Items are wrapped in enumeration order, and no results gives an empty
                        // list.
                        list.Add(new MSiSCSI_HBAInformation(managementObject));
                    }
                }
            }

            // Exceptions from Connect, Get or the loop propagate, so a caller gets either the full
            // list or an exception.
            return list;
        }
    }
}
