/*
 * Gives typed access to the disk counters of MSDiskDriver_PerformanceData objects in Root\WMI;
 * every property reads and writes a named value on a wrapped ManagementObject. Byte totals and
 * times are long?, counts are uint?, and StorageManagerName goes through a conversion helper on
 * read. GetInstances connects to a machine, runs a select query filtered by an optional where
 * clause, and wraps each returned object in a new list. Since nothing is cached, two reads of the
 * same property can differ if the underlying object changes in between.
 */
namespace MelvoTro.root.wmi
{
    public class MSDiskDriver_PerformanceData
    {
        public MSDiskDriver_PerformanceData(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Property <c>BytesRead</c>
        /// </summary>
        public long? BytesRead
        {
            get
            {
                // BytesRead and the other long? properties match only a boxed long; a value boxed
                // as ulong or int reads as null rather than being converted.
                return ManagementObject["BytesRead"] as long?;
            }

            set
            {
                ManagementObject["BytesRead"] = value;
            }
        }

        /// <summary>
        /// Property <c>BytesWritten</c>
        /// </summary>
        public long? BytesWritten
        {
            get
            {
                return ManagementObject["BytesWritten"] as long?;
            }

            set
            {
                ManagementObject["BytesWritten"] = value;
            }
        }

        /// <summary>
        /// Property <c>IdleTime</c>
        /// </summary>
        public long? IdleTime
        {
            get
            {
                return ManagementObject["IdleTime"] as long?;
            }

            set
            {
                ManagementObject["IdleTime"] = value;
            }
        }

        /// <summary>
        /// Property <c>QueryTime</c>
        /// </summary>
        public long? QueryTime
        {
            get
            {
                return ManagementObject["QueryTime"] as long?;
            }

            set
            {
                ManagementObject["QueryTime"] = value;
            }
        }

        /// <summary>
        /// Property <c>QueueDepth</c>
        /// </summary>
        public uint? QueueDepth
        {
            get
            {
                // QueueDepth, ReadCount, SplitCount, StorageDeviceNumber and WriteCount are uint?,
                // so each read returns null unless the value is boxed as uint.
                return ManagementObject["QueueDepth"] as uint?;
            }

            set
            {
                ManagementObject["QueueDepth"] = value;
            }
        }

        /// <summary>
        /// Property <c>ReadCount</c>
        /// </summary>
        public uint? ReadCount
        {
            get
            {
                return ManagementObject["ReadCount"] as uint?;
            }

            set
            {
                ManagementObject["ReadCount"] = value;
            }
        }

        /// <summary>
        /// Property <c>ReadTime</c>
        /// </summary>
        public long? ReadTime
        {
            get
            {
                return ManagementObject["ReadTime"] as long?;
            }

            set
            {
                ManagementObject["ReadTime"] = value;
            }
        }

        /// <summary>
        /// Property <c>SplitCount</c>
        /// </summary>
        public uint? SplitCount
        {
            get
            {
                return ManagementObject["SplitCount"] as uint?;
            }

            set
            {
                ManagementObject["SplitCount"] = value;
            }
        }

        /// <summary>
        /// Property <c>StorageDeviceNumber</c>
        /// </summary>
        public uint? StorageDeviceNumber
        {
            get
            {
                return ManagementObject["StorageDeviceNumber"] as uint?;
            }

            set
            {
                ManagementObject["StorageDeviceNumber"] = value;
            }
        }

        /// <summary>
        /// Property <c>StorageManagerName</c>
        /// </summary>
        public uint?[] StorageManagerName
        {
            get
            {
                // The raw value is passed to CIM_VolatileStorage.ToNullableUIntArray from the
                // cimv2 namespace, and its result is returned unchanged.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["StorageManagerName"]);
            }

            set
            {
                // The setter stores the uint?[] array directly without the helper, so a write and
                // the read that follows take different paths.
                ManagementObject["StorageManagerName"] = value;
            }
        }

        /// <summary>
        /// Property <c>WriteCount</c>
        /// </summary>
        public uint? WriteCount
        {
            get
            {
                return ManagementObject["WriteCount"] as uint?;
            }

            set
            {
                ManagementObject["WriteCount"] = value;
            }
        }

        /// <summary>
        /// Property <c>WriteTime</c>
        /// </summary>
        public long? WriteTime
        {
            get
            {
                return ManagementObject["WriteTime"] as long?;
            }

            set
            {
                ManagementObject["WriteTime"] = value;
            }
        }

        public static System.Collections.Generic.IList<MSDiskDriver_PerformanceData> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<MSDiskDriver_PerformanceData>();
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            
            // With filter "ReadCount > 0" the statement becomes select * from
            // MSDiskDriver_PerformanceData where ReadCount > 0.
            var queryString = "select * from MSDiskDriver_PerformanceData";

            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var queryObj = new System.Management.ObjectQuery(queryString);
            var searcher = new System.Management.ManagementObjectSearcher(scope, queryObj);
            // connectTimeout fills the minutes slot of TimeSpan, so 1 sets a one-minute limit on
            // the query and 0 sets TimeSpan.Zero.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject managementObject in searcher.Get())
            {
                // Each result is wrapped by reference, so the returned items share the
                // ManagementObject instances produced by this enumeration.
                list.Add(new MSDiskDriver_PerformanceData(managementObject));
            }

            // A failure in Connect or during enumeration throws before this point, so no partial
            // list is returned.
            return list;
        }
    }
}
