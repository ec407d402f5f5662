/*
 * Wraps the partition objects of the Windows storage WMI namespace as typed C# objects.
 * GetInstances connects to Root\Microsoft\Windows\Storage on a chosen machine, runs a WQL query
 * and wraps each returned ManagementObject in an MSFT_Partition. Each typed property reads or
 * writes one named property of that wrapped object. Each instance method invokes the WMI method of
 * the same name on it. The method's output-parameter object is wrapped in a nested result class
 * that exposes its fields, such as ReturnValue, by name in the same way.
 */
namespace MelvoTro.root.microsoft.windows.storage
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    // MSFT_Partition
    public class MSFT_Partition
    {
        /// <summary>
        /// The live WMI instance that every property and method goes through. The constructor sets
        /// it, and it must be non-null before any other member is used, or the indexer access
        /// throws NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Each getter uses an "as" cast, so a missing value, or a boxed value of a different type,
        /// reads as null instead of throwing. Each setter only changes this in-memory instance, and
        /// nothing in this class calls Put to write the change back to the system.
        /// </summary>
        public string[] AccessPaths { get => ManagementObject["AccessPaths"] as string[]; set => ManagementObject["AccessPaths"] = value;  }
        public string DiskId { get => ManagementObject["DiskId"] as string; set => ManagementObject["DiskId"] = value;  }
        /// <summary>
        /// The nullable numeric and char types here must match the boxed type exactly. For example,
        /// "as uint?" applied to a boxed ushort or int gives null, not a converted number, and the
        /// same holds for the ulong? and char? properties.
        /// </summary>
        public uint? DiskNumber { get => ManagementObject["DiskNumber"] as uint?; set => ManagementObject["DiskNumber"] = value;  }
        public char? DriveLetter { get => ManagementObject["DriveLetter"] as char?; set => ManagementObject["DriveLetter"] = value;  }
        public string GptType { get => ManagementObject["GptType"] as string; set => ManagementObject["GptType"] = value;  }
        public string Guid { get => ManagementObject["Guid"] as string; set => ManagementObject["Guid"] = value;  }
        public bool? IsActive { get => ManagementObject["IsActive"] as bool? ; set => ManagementObject["IsActive"] = value;  }
        public bool? IsBoot { get => ManagementObject["IsBoot"] as bool? ; set => ManagementObject["IsBoot"] = value;  }
        public bool? IsHidden { get => ManagementObject["IsHidden"] as bool? ; set => ManagementObject["IsHidden"] = value;  }
        public bool? IsOffline { get => ManagementObject["IsOffline"] as bool? ; set => ManagementObject["IsOffline"] = value;  }
        public bool? IsReadOnly { get => ManagementObject["IsReadOnly"] as bool? ; set => ManagementObject["IsReadOnly"] = value;  }
        public bool? IsShadowCopy { get => ManagementObject["IsShadowCopy"] as bool? ; set => ManagementObject["IsShadowCopy"] = value;  }
        public bool? IsSystem { get => ManagementObject["IsSystem"] as bool? ; set => ManagementObject["IsSystem"] = value;  }
        public uint? MbrType { get => ManagementObject["MbrType"] as uint?; set => ManagementObject["MbrType"] = value;  }
        public bool? NoDefaultDriveLetter { get => ManagementObject["NoDefaultDriveLetter"] as bool? ; set => ManagementObject["NoDefaultDriveLetter"] = value;  }
        public string ObjectId { get => ManagementObject["ObjectId"] as string; set => ManagementObject["ObjectId"] = value;  }
        public ulong? Offset { get => ManagementObject["Offset"] as ulong?; set => ManagementObject["Offset"] = value;  }
        public uint? OperationalStatus { get => ManagementObject["OperationalStatus"] as uint?; set => ManagementObject["OperationalStatus"] = value;  }
        public uint? PartitionNumber { get => ManagementObject["PartitionNumber"] as uint?; set => ManagementObject["PartitionNumber"] = value;  }
        public string PassThroughClass { get => ManagementObject["PassThroughClass"] as string; set => ManagementObject["PassThroughClass"] = value;  }
        public string PassThroughIds { get => ManagementObject["PassThroughIds"] as string; set => ManagementObject["PassThroughIds"] = value;  }
        public string PassThroughNamespace { get => ManagementObject["PassThroughNamespace"] as string; set => ManagementObject["PassThroughNamespace"] = value;  }
        public string PassThroughServer { get => ManagementObject["PassThroughServer"] as string; set => ManagementObject["PassThroughServer"] = value;  }
        public ulong? Size { get => ManagementObject["Size"] as ulong?; set => ManagementObject["Size"] = value;  }
        public uint? TransitionState { get => ManagementObject["TransitionState"] as uint?; set => ManagementObject["TransitionState"] = value;  }
        public string UniqueId { get => ManagementObject["UniqueId"] as string; set => ManagementObject["UniqueId"] = value;  }
        /// <summary>
        /// No check is made on obj, so a null here only fails later, at the first property read or
        /// method call.
        /// </summary>
        public MSFT_Partition(ManagementObject obj) => ManagementObject = obj;
        /// <summary>
        /// computerName goes into the namespace path, so the default "." targets the local machine.
        /// filter is appended as raw WQL after "where". connectTimeout is used as minutes by the
        /// TimeSpan below, so the default of 20 allows twenty minutes.
        /// </summary>
        public static IList<MSFT_Partition> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSFT_Partition> instances = new List<MSFT_Partition>();
            // The doubled backslashes in the interpolated string produce single ones. With
            // computerName "srv1" the path is \\srv1\Root\Microsoft\Windows\Storage.
            var scope = new ManagementScope($"\\\\{computerName}\\Root\\Microsoft\\Windows\\Storage");
            // Connecting explicitly makes an unreachable machine or a missing namespace throw
            // here, before the query is built or run.
            scope.Connect();
            string queryString = "select * from MSFT_Partition";
            // A null or empty filter leaves the query unfiltered, returning every partition.
            // Otherwise the text is inserted as-is, so "DiskNumber = 0" yields "select * from
            // MSFT_Partition where DiskNumber = 0", and any quoting inside the filter is the
            // caller's to get right.
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += $" where {filter}";
            }
            ObjectQuery query = new ObjectQuery(queryString);
            // The searcher pairs the already-connected scope with the query, so it runs against
            // the machine chosen above.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // The TimeSpan constructor takes hours, minutes and seconds, so connectTimeout fills
            // the minutes slot. It bounds the search operation, not the Connect call made earlier.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Results are copied into a list eagerly, so the caller gets a fixed snapshot. A query
            // that matches nothing returns an empty list, not null.
            foreach (ManagementObject obj in searcher.Get())
            {
                instances.Add(new MSFT_Partition(obj));
            }
            return instances;
        }
        /// <summary>
        /// Invokes DeleteObject with no arguments on the wrapped instance. The parameter object
        /// fetched first is passed through unchanged.
        /// </summary>
        public MSFT_Partition_DeleteObjectReturnValue DeleteObject()
        {
            // Every instance method follows this pattern: fetch the method's input-parameter
            // object from the instance, fill it by parameter name, call InvokeMethod, and wrap the
            // returned output object in the matching nested class.
            var parameters = ManagementObject.GetMethodParameters("DeleteObject");
            return new MSFT_Partition_DeleteObjectReturnValue(ManagementObject.InvokeMethod("DeleteObject", parameters, null));
        }
        /// <summary>
        /// The AccessPaths property reads the value held in the wrapped instance. This method
        /// instead asks WMI to run GetAccessPaths and returns the paths inside the result object.
        /// </summary>
        public MSFT_Partition_GetAccessPathsReturnValue GetAccessPaths()
        {
            var parameters = ManagementObject.GetMethodParameters("GetAccessPaths");
            return new MSFT_Partition_GetAccessPathsReturnValue(ManagementObject.InvokeMethod("GetAccessPaths", parameters, null));
        }
        /// <summary>
        /// A null AssignDriveLetter is stored as a null parameter value rather than as false.
        /// </summary>
        public MSFT_Partition_AddAccessPathReturnValue AddAccessPath(string AccessPath, bool? AssignDriveLetter)
        {
            var parameters = ManagementObject.GetMethodParameters("AddAccessPath");
            parameters["AccessPath"] = AccessPath;
            parameters["AssignDriveLetter"] = AssignDriveLetter;
            return new MSFT_Partition_AddAccessPathReturnValue(ManagementObject.InvokeMethod("AddAccessPath", parameters, null));
        }
        /// <summary>
        /// Removes the single path given by AccessPath. The result wrapper reports the outcome
        /// through ReturnValue and ExtendedStatus.
        /// </summary>
        public MSFT_Partition_RemoveAccessPathReturnValue RemoveAccessPath(string AccessPath)
        {
            var parameters = ManagementObject.GetMethodParameters("RemoveAccessPath");
            parameters["AccessPath"] = AccessPath;
            return new MSFT_Partition_RemoveAccessPathReturnValue(ManagementObject.InvokeMethod("RemoveAccessPath", parameters, null));
        }
        /// <summary>
        /// The new size is passed as given, with no check here. GetSupportedSize returns SizeMin
        /// and SizeMax, which a caller can read before choosing a value.
        /// </summary>
        public MSFT_Partition_ResizeReturnValue Resize(ulong? Size)
        {
            var parameters = ManagementObject.GetMethodParameters("Resize");
            parameters["Size"] = Size;
            return new MSFT_Partition_ResizeReturnValue(ManagementObject.InvokeMethod("Resize", parameters, null));
        }
        public MSFT_Partition_GetSupportedSizeReturnValue GetSupportedSize()
        {
            var parameters = ManagementObject.GetMethodParameters("GetSupportedSize");
            return new MSFT_Partition_GetSupportedSizeReturnValue(ManagementObject.InvokeMethod("GetSupportedSize", parameters, null));
        }
        /// <summary>
        /// Online and Offline invoke their WMI methods with no arguments and return only the status
        /// wrapper.
        /// </summary>
        public MSFT_Partition_OnlineReturnValue Online()
        {
            var parameters = ManagementObject.GetMethodParameters("Online");
            return new MSFT_Partition_OnlineReturnValue(ManagementObject.InvokeMethod("Online", parameters, null));
        }
        public MSFT_Partition_OfflineReturnValue Offline()
        {
            var parameters = ManagementObject.GetMethodParameters("Offline");
            return new MSFT_Partition_OfflineReturnValue(ManagementObject.InvokeMethod("Offline", parameters, null));
        }
        /// <summary>
        /// All six arguments are copied into the parameter object by name. Each null argument is
        /// stored as a null value rather than as a default such as false or 0.
        /// </summary>
        public MSFT_Partition_SetAttributesReturnValue SetAttributes(string GptType, bool? IsActive, bool? IsHidden, bool? IsReadOnly, uint? MbrType, bool? NoDefaultDriveLetter)
        {
            var parameters = ManagementObject.GetMethodParameters("SetAttributes");
            parameters["GptType"] = GptType;
            parameters["IsActive"] = IsActive;
            parameters["IsHidden"] = IsHidden;
            parameters["IsReadOnly"] = IsReadOnly;
            parameters["MbrType"] = MbrType;
            parameters["NoDefaultDriveLetter"] = NoDefaultDriveLetter;
            return new MSFT_Partition_SetAttributesReturnValue(ManagementObject.InvokeMethod("SetAttributes", parameters, null));
        }
        /// <summary>
        /// Each nested result class wraps the output-parameter object returned by InvokeMethod and
        /// reads its fields by name with "as" casts, so an absent field reads as null.
        /// </summary>
        public class MSFT_Partition_DeleteObjectReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public MSFT_StorageExtendedStatus ExtendedStatus { get => ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; set => ManagementBaseObject["ExtendedStatus"] = value;  }
            /// <summary>
            /// The method's status code. It is null if the output object lacks the field or holds a
            /// boxed type other than uint.
            /// </summary>
            public Nullable<uint> ReturnValue { get => ManagementBaseObject["ReturnValue"] as uint?; set => ManagementBaseObject["ReturnValue"] = value;  }
            public MSFT_Partition_DeleteObjectReturnValue(ManagementBaseObject obj) => ManagementBaseObject = obj;
        }
        public class MSFT_Partition_GetAccessPathsReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            /// <summary>
            /// This is the method's output array, separate from the instance property of the same
            /// name on the outer class.
            /// </summary>
            public string[] AccessPaths { get => ManagementBaseObject["AccessPaths"] as string[]; set => ManagementBaseObject["AccessPaths"] = value;  }
            public MSFT_StorageExtendedStatus ExtendedStatus { get => ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; set => ManagementBaseObject["ExtendedStatus"] = value;  }
            public Nullable<uint> ReturnValue { get => ManagementBaseObject["ReturnValue"] as uint?; set => ManagementBaseObject["ReturnValue"] = value;  }
            public MSFT_Partition_GetAccessPathsReturnValue(ManagementBaseObject obj) => ManagementBaseObject = obj;
        }
        public class MSFT_Partition_AddAccessPathReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public MSFT_StorageExtendedStatus ExtendedStatus { get => ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; set => ManagementBaseObject["ExtendedStatus"] = value;  }
            public Nullable<uint> ReturnValue { get => ManagementBaseObject["ReturnValue"] as uint?; set => ManagementBaseObject["ReturnValue"] = value;  }
            public MSFT_Partition_AddAccessPathReturnValue(ManagementBaseObject obj) => ManagementBaseObject = obj;
        }
        public class MSFT_Partition_RemoveAccessPathReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public MSFT_StorageExtendedStatus ExtendedStatus { get => ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; set => ManagementBaseObject["ExtendedStatus"] = value;  }
            public Nullable<uint> ReturnValue { get => ManagementBaseObject["ReturnValue"] as uint?; set => ManagementBaseObject["ReturnValue"] = value;  }
            public MSFT_Partition_RemoveAccessPathReturnValue(ManagementBaseObject obj) => ManagementBaseObject = obj;
        }
        public class MSFT_Partition_ResizeReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public MSFT_StorageExtendedStatus ExtendedStatus { get => ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; set => ManagementBaseObject["ExtendedStatus"] = value;  }
            public Nullable<uint> ReturnValue { get => ManagementBaseObject["ReturnValue"] as uint?; set => ManagementBaseObject["ReturnValue"] = value;  }
            public MSFT_Partition_ResizeReturnValue(ManagementBaseObject obj) => ManagementBaseObject = obj;
        }
        public class MSFT_Partition_GetSupportedSizeReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public MSFT_StorageExtendedStatus ExtendedStatus { get => ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; set => ManagementBaseObject["ExtendedStatus"] = value;  }
            public Nullable<uint> ReturnValue { get => ManagementBaseObject["ReturnValue"] as uint?; set => ManagementBaseObject["ReturnValue"] = value;  }
            /// <summary>
            /// SizeMax and SizeMin come from the same output object as ReturnValue, so both bounds
            /// reflect a single GetSupportedSize call.
            /// </summary>
            public Nullable<ulong> SizeMax { get => ManagementBaseObject["SizeMax"] as ulong?; set => ManagementBaseObject["SizeMax"] = value;  }
            public Nullable<ulong> SizeMin { get => ManagementBaseObject["SizeMin"] as ulong?; set => ManagementBaseObject["SizeMin"] = value;  }
            public MSFT_Partition_GetSupportedSizeReturnValue(ManagementBaseObject obj) => ManagementBaseObject = obj;
        }
        public class MSFT_Partition_OnlineReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public MSFT_StorageExtendedStatus ExtendedStatus { get => ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; set => ManagementBaseObject["ExtendedStatus"] = value;  }
            public Nullable<uint> ReturnValue { get => ManagementBaseObject["ReturnValue"] as uint?; set => ManagementBaseObject["ReturnValue"] = value;  }
            public MSFT_Partition_OnlineReturnValue(ManagementBaseObject obj) => ManagementBaseObject = obj;
        }
        public class MSFT_Partition_OfflineReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public MSFT_StorageExtendedStatus ExtendedStatus { get => ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; set => ManagementBaseObject["ExtendedStatus"] = value;  }
            public Nullable<uint> ReturnValue { get => ManagementBaseObject["ReturnValue"] as uint?; set => ManagementBaseObject["ReturnValue"] = value;  }
            public MSFT_Partition_OfflineReturnValue(ManagementBaseObject obj) => ManagementBaseObject = obj;
        }
        public class MSFT_Partition_SetAttributesReturnValue
        {
            /// <summary>
            /// As in every result class, the setters change only the local output object and have
            /// no effect on the partition itself.
            /// </summary>
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public MSFT_StorageExtendedStatus ExtendedStatus { get => ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; set => ManagementBaseObject["ExtendedStatus"] = value;  }
            public Nullable<uint> ReturnValue { get => ManagementBaseObject["ReturnValue"] as uint?; set => ManagementBaseObject["ReturnValue"] = value;  }
            public MSFT_Partition_SetAttributesReturnValue(ManagementBaseObject obj) => ManagementBaseObject = obj;
        }
    }
}
