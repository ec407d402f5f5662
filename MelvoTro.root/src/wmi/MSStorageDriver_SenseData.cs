/*
 * Wraps one MSStorageDriver_SenseData instance from Root\WMI and exposes its fields as nullable
 * typed properties, read and written by name on the wrapped ManagementObject. GetInstances
 * connects to the target machine's Root\WMI namespace, queries every instance of the class with an
 * optional filter, and returns one wrapper per result. Byte-array fields go through
 * CIM_VolatileStorage.ToNullableByteArray, flags come back as bool?, and single-byte fields come
 * back as byte?. Setters alter only the in-memory object, because nothing here calls Put.
 */
namespace MelvoTro.root.wmi
{
    #region Using Directives

    using MelvoTro.root.wmi;
    using System.Collections.Generic;
    using System.Management;


    #endregion

    public class MSStorageDriver_SenseData
    {
        /// <summary>
        /// Not checked by the constructor; a null value makes every property accessor throw.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public byte? additionalSenseCode
        {
            get => ManagementObject["additionalSenseCode"] as byte?;
            set => ManagementObject["additionalSenseCode"] = value;
        }

        public byte? additionalSenseCodeQualifier
        {
            get => ManagementObject["additionalSenseCodeQualifier"] as byte?;
            set => ManagementObject["additionalSenseCodeQualifier"] = value;
        }

        public byte? additionalSenseLength
        {
            get => ManagementObject["additionalSenseLength"] as byte?;
            set => ManagementObject["additionalSenseLength"] = value;
        }

        /// <summary>
        /// Like information and senseKeySpecific, this field is converted by the shared helper
        /// instead of a cast.
        /// </summary>
        public byte?[] commandSpecificInformation
        {
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["commandSpecificInformation"]);
            set => ManagementObject["commandSpecificInformation"] = value;
        }

        /// <summary>
        /// Yields null when the value is missing or is not a boxed bool, so null and false mean
        /// different things here.
        /// </summary>
        public bool? endOfMedia
        {
            get => ManagementObject["endOfMedia"] as bool?;
            set => ManagementObject["endOfMedia"] = value;
        }

        public byte? errorCode
        {
            get => ManagementObject["errorCode"] as byte?;
            set => ManagementObject["errorCode"] = value;
        }

        public byte? fieldReplaceableUnitCode
        {
            get => ManagementObject["fieldReplaceableUnitCode"] as byte?;
            set => ManagementObject["fieldReplaceableUnitCode"] = value;
        }

        public bool? fileMark
        {
            get => ManagementObject["fileMark"] as bool?;
            set => ManagementObject["fileMark"] = value;
        }

        public bool? incorrectLength
        {
            get => ManagementObject["incorrectLength"] as bool?;
            set => ManagementObject["incorrectLength"] = value;
        }

        public byte?[] information
        {
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["information"]);
            set => ManagementObject["information"] = value;
        }

        public bool? reserved
        {
            get => ManagementObject["reserved"] as bool?;
            set => ManagementObject["reserved"] = value;
        }

        public byte? segmentNumber
        {
            get => ManagementObject["segmentNumber"] as byte?;
            set => ManagementObject["segmentNumber"] = value;
        }

        public byte? senseKey
        {
            get => ManagementObject["senseKey"] as byte?;
            set => ManagementObject["senseKey"] = value;
        }

        public byte?[] senseKeySpecific
        {
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["senseKeySpecific"]);
            set => ManagementObject["senseKeySpecific"] = value;
        }

        public bool? valid
        {
            get => ManagementObject["valid"] as bool?;
            set => ManagementObject["valid"] = value;
        }
        public MSStorageDriver_SenseData(ManagementObject obj) => ManagementObject = obj;
        /// <summary>
        /// Returns an empty list when nothing matches. Connection or query failures surface as
        /// exceptions.
        /// </summary>
        public static IList<MSStorageDriver_SenseData> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var vCol = new List<MSStorageDriver_SenseData>();

            // Builds \\computerName\Root\WMI; the default "." targets the local machine.
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();

            var tempQuery = "select * from MSStorageDriver_SenseData";
            // Any non-empty filter is joined after " where " without changes, so callers must
            // supply a complete, valid WQL condition.
            if (!string.IsNullOrEmpty(filter))
            {
                tempQuery += " where " + filter;
            }

            var query = new ObjectQuery(tempQuery);

            // connectTimeout is read as minutes, so 20 means twenty minutes. It bounds the search
            // only, not the Connect call.
            using (var searcher = new ManagementObjectSearcher(scope, query)
            {
                Options =
                {
                    Timeout = new System.TimeSpan(0, connectTimeout, 0),
                },
            })
            using (var results = searcher.Get())
            {
                // The searcher and result collection are disposed when the using blocks end.
                foreach (ManagementObject instance in results)
                {
                    vCol.Add(new MSStorageDriver_SenseData(instance));
                }
            }
            return vCol;
        }
    }
}
