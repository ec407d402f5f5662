/*
 * Wraps one instance of the MSStorageDriver_ScsiRequestBlock class from the Root\WMI namespace on
 * a local or remote machine. GetInstances connects a scope, runs a select-all query with an
 * optional where clause, and wraps each returned ManagementObject in a new instance of this class.
 * Each property reads or writes the wrapped object's property of the same name, so the wrapper
 * holds no state beyond that one reference. Setters change only the wrapped object's local values,
 * because this class never calls Put.
 */
namespace MelvoTro.root.wmi
{
    #region Using Directives

    using MelvoTro.root.wmi;
    using System.Collections.Generic;
    using System.Management;


    #endregion

    public class MSStorageDriver_ScsiRequestBlock
    {
        /// <summary>
        /// Every property goes through this reference. The constructor does not check it, so if it
        /// is null, any property access throws NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// The raw value goes through CIM_VolatileStorage.ToNullableByteArray instead of a cast, so
        /// that helper sets the conversion rules. The setter stores the given array unchanged.
        /// </summary>
        public byte?[] cdb
        {
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["cdb"]);
            set => ManagementObject["cdb"] = value;
        }

        /// <summary>
        /// The as byte? cast yields null both when the property is null and when it holds a boxed
        /// value of another type, such as an int. A null result therefore does not prove the
        /// property is empty.
        /// </summary>
        public byte? cdbLength
        {
            get => ManagementObject["cdbLength"] as byte?;
            set => ManagementObject["cdbLength"] = value;
        }

        public ulong? dataBuffer
        {
            get => ManagementObject["dataBuffer"] as ulong?;
            set => ManagementObject["dataBuffer"] = value;
        }

        public uint? dataTransferLength
        {
            get => ManagementObject["dataTransferLength"] as uint?;
            set => ManagementObject["dataTransferLength"] = value;
        }

        public byte? function
        {
            get => ManagementObject["function"] as byte?;
            set => ManagementObject["function"] = value;
        }

        public uint? internalStatus
        {
            get => ManagementObject["internalStatus"] as uint?;
            set => ManagementObject["internalStatus"] = value;
        }

        public uint? length
        {
            get => ManagementObject["length"] as uint?;
            set => ManagementObject["length"] = value;
        }

        public byte? lun
        {
            get => ManagementObject["lun"] as byte?;
            set => ManagementObject["lun"] = value;
        }

        public ulong? nextSRB
        {
            get => ManagementObject["nextSRB"] as ulong?;
            set => ManagementObject["nextSRB"] = value;
        }

        public ulong? originalRequest
        {
            get => ManagementObject["originalRequest"] as ulong?;
            set => ManagementObject["originalRequest"] = value;
        }

        public byte? pathID
        {
            get => ManagementObject["pathID"] as byte?;
            set => ManagementObject["pathID"] = value;
        }

        public byte? queueAction
        {
            get => ManagementObject["queueAction"] as byte?;
            set => ManagementObject["queueAction"] = value;
        }

        public byte? queueTag
        {
            get => ManagementObject["queueTag"] as byte?;
            set => ManagementObject["queueTag"] = value;
        }

        public uint? reserved
        {
            get => ManagementObject["reserved"] as uint?;
            set => ManagementObject["reserved"] = value;
        }

        public byte? scsiStatus
        {
            get => ManagementObject["scsiStatus"] as byte?;
            set => ManagementObject["scsiStatus"] = value;
        }

        public ulong? senseInfoBuffer
        {
            get => ManagementObject["senseInfoBuffer"] as ulong?;
            set => ManagementObject["senseInfoBuffer"] = value;
        }

        public byte? senseInfoBufferLength
        {
            get => ManagementObject["senseInfoBufferLength"] as byte?;
            set => ManagementObject["senseInfoBufferLength"] = value;
        }

        public ulong? srbExtension
        {
            get => ManagementObject["srbExtension"] as ulong?;
            set => ManagementObject["srbExtension"] = value;
        }

        public uint? srbFlags
        {
            get => ManagementObject["srbFlags"] as uint?;
            set => ManagementObject["srbFlags"] = value;
        }

        public byte? srbStatus
        {
            get => ManagementObject["srbStatus"] as byte?;
            set => ManagementObject["srbStatus"] = value;
        }

        public byte? targetID
        {
            get => ManagementObject["targetID"] as byte?;
            set => ManagementObject["targetID"] = value;
        }

        public uint? timeOutValue
        {
            get => ManagementObject["timeOutValue"] as uint?;
            set => ManagementObject["timeOutValue"] = value;
        }
        /// <summary>
        /// Stores obj as given, with no null check and no check of its WMI class.
        /// </summary>
        public MSStorageDriver_ScsiRequestBlock(ManagementObject obj) => ManagementObject = obj;
        /// <summary>
        /// Returns a new list, which is empty when nothing matches and is never null. A failed
        /// Connect or query throws out of the method instead of returning.
        /// </summary>
        public static IList<MSStorageDriver_ScsiRequestBlock> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var vCol = new List<MSStorageDriver_ScsiRequestBlock>();

            // With the default computerName "." the path is \\.\Root\WMI, the local machine;
            // "SRV01" gives \\SRV01\Root\WMI.
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();

            var tempQuery = "select * from MSStorageDriver_ScsiRequestBlock";
            // The filter is appended verbatim as a WQL condition, so it must already be valid and
            // quoted. For example, "lun = 0" gives select * from MSStorageDriver_ScsiRequestBlock
            // where lun = 0. A null or empty filter leaves the query unfiltered.
            if (!string.IsNullOrEmpty(filter))
            {
                tempQuery += " where " + filter;
            }

            var query = new ObjectQuery(tempQuery);

            // The TimeSpan takes connectTimeout as minutes, so the default 20 is a twenty-minute
            // limit. It applies to this search, not to the scope.Connect call above.
            using (var searcher = new ManagementObjectSearcher(scope, query)
            {
                Options =
                {
                    Timeout = new System.TimeSpan(0, connectTimeout, 0),
                },
            })
            using (var results = searcher.Get())
            {
                // The searcher and the result collection are disposed when the using blocks end.
                // The list keeps its own references to the wrapped instances.
                foreach (ManagementObject instance in results)
                {
                    vCol.Add(new MSStorageDriver_ScsiRequestBlock(instance));
                }
            }
            return vCol;
        }
    }
}
