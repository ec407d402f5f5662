/*
 * Wraps instances of the WMI class MSFT_Volume from the Root\Microsoft\Windows\Storage namespace.
 * GetInstances runs a WQL query and wraps each result, the typed properties read and write named
 * values on the held ManagementObject, and each instance method invokes the WMI method of the same
 * name. Every method call follows one sequence: it fetches the in-parameter object with
 * GetMethodParameters, copies the arguments into it by name, calls InvokeMethod, and wraps the
 * returned out-parameter object in a nested ReturnValue class. Flush alone returns its code
 * directly. The nested classes read from that out-parameter object the same way the outer class
 * reads from ManagementObject, and no state is shared between wrappers beyond the object each one
 * is given.
 */
using System;
using System.Collections.Generic;
using System.Management;
namespace MelvoTro.root.microsoft.windows.storage
{
    /// <summary>
    /// Holds one volume as a ManagementObject and exposes its values through typed accessors.
    /// Nothing checks that the object is non-null, so a wrapper built around null throws
    /// NullReferenceException on the first property read or method call, not at construction.
    /// </summary>
    public class MSFT_Volume
    {
        /// <summary>
        /// The wrapped WMI instance; every property and method below reads or invokes through it.
        /// It is publicly settable, so assigning another object retargets the whole wrapper,
        /// including later method calls, to that instance.
        /// </summary>
        public System.Management.ManagementObject ManagementObject
        { get; set; }

        #region Properties
        /// <summary>
        /// Each getter indexes the value by name and converts it with an as cast. That yields null
        /// both when the WMI value is null and when it is boxed as some type other than uint: a
        /// stored ushort 4096 would read as null, not 4096, and no exception is raised.
        /// </summary>
        public System.Nullable<uint> AllocationUnitSize
        {
            get
            {
                return this.ManagementObject["AllocationUnitSize"] as System.Nullable<uint>;
            }
            // Setters change only the in-memory copy held by ManagementObject. This class never
            // calls Put, so an assigned value is not written back to WMI by anything here and is
            // lost when the object is discarded.
            set
            {
                this.ManagementObject["AllocationUnitSize"] = value;
            }
        }

        /// <summary>
        /// Exposed as a raw number with no mapping of its values. SetDedupMode below passes a value
        /// under the same name to a WMI method, which an assignment to this property does not do.
        /// </summary>
        public System.Nullable<uint> DedupMode
        {
            get
            {
                return this.ManagementObject["DedupMode"] as System.Nullable<uint>;
            }
            set
            {
                this.ManagementObject["DedupMode"] = value;
            }
        }

        /// <summary>
        /// Reads as null whenever the stored value is null or isn't a boxed char, so test HasValue
        /// before building a path from it.
        /// </summary>
        public System.Nullable<char> DriveLetter
        {
            get
            {
                return this.ManagementObject["DriveLetter"] as System.Nullable<char>;
            }
            set
            {
                this.ManagementObject["DriveLetter"] = value;
            }
        }

        /// <summary>
        /// DriveType, FileSystemType and HealthStatus are kept as raw uint codes; this class maps
        /// none of them to names or enums.
        /// </summary>
        public System.Nullable<uint> DriveType
        {
            get
            {
                return this.ManagementObject["DriveType"] as System.Nullable<uint>;
            }
            set
            {
                this.ManagementObject["DriveType"] = value;
            }
        }

        /// <summary>
        /// String properties use an as string cast, so a null WMI value gives null, and a
        /// non-string value also gives null rather than its ToString form.
        /// </summary>
        public string FileSystem
        {
            get
            {
                return this.ManagementObject["FileSystem"] as string;
            }
            set
            {
                this.ManagementObject["FileSystem"] = value;
            }
        }

        /// <summary>
        /// Assigning here edits only the local copy; SetFileSystemLabel below is the call that
        /// sends a label to WMI.
        /// </summary>
        public string FileSystemLabel
        {
            get
            {
                return this.ManagementObject["FileSystemLabel"] as string;
            }
            set
            {
                this.ManagementObject["FileSystemLabel"] = value;
            }
        }

        public System.Nullable<uint> FileSystemType
        {
            get
            {
                return this.ManagementObject["FileSystemType"] as System.Nullable<uint>;
            }
            set
            {
                this.ManagementObject["FileSystemType"] = value;
            }
        }

        public System.Nullable<uint> HealthStatus
        {
            get
            {
                return this.ManagementObject["HealthStatus"] as System.Nullable<uint>;
            }
            set
            {
                this.ManagementObject["HealthStatus"] = value;
            }
        }

        public string ObjectId
        {
            get
            {
                return this.ManagementObject["ObjectId"] as string;
            }
            set
            {
                this.ManagementObject["ObjectId"] = value;
            }
        }

        /// <summary>
        /// Unlike the scalar properties, the array is passed to the shared ToNullableUIntArray
        /// helper in CIM_VolatileStorage instead of an as cast. The setter assigns the given array
        /// directly without going through that helper.
        /// </summary>
        public System.Nullable<uint>[] OperationalStatus
        {
            get
            {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(this.ManagementObject["OperationalStatus"]);
            }
            set
            {
                this.ManagementObject["OperationalStatus"] = value;
            }
        }

        public string PassThroughClass
        {
            get
            {
                return this.ManagementObject["PassThroughClass"] as string;
            }
            set
            {
                this.ManagementObject["PassThroughClass"] = value;
            }
        }

        public string PassThroughIds
        {
            get
            {
                return this.ManagementObject["PassThroughIds"] as string;
            }
            set
            {
                this.ManagementObject["PassThroughIds"] = value;
            }
        }

        public string PassThroughNamespace
        {
            get
            {
                return this.ManagementObject["PassThroughNamespace"] as string;
            }
            set
            {
                this.ManagementObject["PassThroughNamespace"] = value;
            }
        }

        public string PassThroughServer
        {
            get
            {
                return this.ManagementObject["PassThroughServer"] as string;
            }
            set
            {
                this.ManagementObject["PassThroughServer"] = value;
            }
        }

        public string Path
        {
            get
            {
                return this.ManagementObject["Path"] as string;
            }
            set
            {
                this.ManagementObject["Path"] = value;
            }
        }

        /// <summary>
        /// Declared as ulong, so only a boxed ulong converts; a value boxed as uint or long, such
        /// as 500L, reads as null rather than being widened.
        /// </summary>
        public System.Nullable<ulong> Size
        {
            get
            {
                return this.ManagementObject["Size"] as System.Nullable<ulong>;
            }
            set
            {
                this.ManagementObject["Size"] = value;
            }
        }

        /// <summary>
        /// This class never calls Get on the held object to reload it, so repeated reads of Size
        /// and SizeRemaining return the values the object already holds rather than fresh ones.
        /// </summary>
        public System.Nullable<ulong> SizeRemaining
        {
            get
            {
                return this.ManagementObject["SizeRemaining"] as System.Nullable<ulong>;
            }
            set
            {
                this.ManagementObject["SizeRemaining"] = value;
            }
        }

        public string UniqueId
        {
            get
            {
                return this.ManagementObject["UniqueId"] as string;
            }
            set
            {
                this.ManagementObject["UniqueId"] = value;
            }
        }
        #endregion
        
        #region Constructors
        /// <summary>
        /// Stores the object as given, without validation; a null argument is accepted here and
        /// fails only later. GetInstances and the FormattedVolume getter are the places in this
        /// file that construct wrappers.
        /// </summary>
        public MSFT_Volume(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Queries MSFT_Volume on the given computer and returns one wrapper per result, in the
        /// order the searcher yields them. An empty result gives an empty list, never null. The
        /// defaults target the local machine (".") with no filter and a twenty-minute search
        /// timeout.
        /// </summary>
        public static System.Collections.Generic.IList<MSFT_Volume> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // The list is filled only after connect and query succeed; any exception on the way
            // means no partial list reaches the caller.
            var retVal = new List<MSFT_Volume>();

            // The scope path is built by plain concatenation, so the default "." gives
            // \\.\Root\Microsoft\Windows\Storage. computerName must be a bare machine name without
            // leading backslashes, because the two are added here.
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            // Connecting up front makes connection and access failures surface here as exceptions,
            // before any query is built. Nothing catches them, so they propagate to the caller.
            scope.Connect();
            var queryBuilder = "select * from MSFT_Volume";
            // A null or empty filter leaves the bare select. Otherwise the text is appended
            // unchanged: the filter DriveLetter = 'C' yields select * from MSFT_Volume where
            // DriveLetter = 'C'. It must therefore already be a complete WQL condition with its
            // own quoting.
            if (!string.IsNullOrEmpty(filter))
                queryBuilder += " where " + filter;
            var query = new ObjectQuery(queryBuilder);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                // TimeSpan(0, connectTimeout, 0) reads its arguments as hours, minutes and
                // seconds, so the default 20 becomes a twenty-minute timeout. It is set on the
                // search options only and does not limit the Connect call above.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // The result collection is disposed after the loop. Each ManagementObject has by
                // then been handed to a wrapper, and the returned list holds those references.
                using (var results = searcher.Get())
                {
                    // The foreach variable's declared type casts every item to ManagementObject as
                    // it is enumerated.
                    foreach (ManagementObject m in results)
                    {
                        retVal.Add(new MSFT_Volume(m));
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// RunAsJob is copied into the in-parameters exactly as given, and a null argument becomes
        /// a null parameter value. The out-parameters come back in a wrapper that exposes the
        /// created job, the extended status and the return code.
        /// </summary>
        public MSFT_Volume_DeleteObjectReturnValue DeleteObject(System.Nullable<bool> RunAsJob)
        {
            // The same method name appears both here and in InvokeMethod below. Changing one
            // without the other would pair the parameter object with a different WMI method.
            var __method_params = ManagementObject.GetMethodParameters("DeleteObject");
            __method_params["RunAsJob"] = RunAsJob;
            // Passing null as the options argument invokes with default options. A failure
            // reported by the method itself is not thrown here; it is carried in the wrapper's
            // ReturnValue, which callers must inspect.
            return new MSFT_Volume_DeleteObjectReturnValue(ManagementObject.InvokeMethod("DeleteObject", __method_params, null));
        }

        /// <summary>
        /// Copies all eleven arguments into the Format in-parameters by name. Each one is always
        /// assigned, and a null argument is stored as a null value rather than skipped.
        /// </summary>
        public MSFT_Volume_FormatReturnValue Format(System.Nullable<uint> AllocationUnitSize, System.Nullable<bool> Compress, System.Nullable<bool> DisableHeatGathering, string FileSystem, string FileSystemLabel, System.Nullable<bool> Force, System.Nullable<bool> Full, System.Nullable<bool> RunAsJob, System.Nullable<bool> SetIntegrityStreams, System.Nullable<bool> ShortFileNameSupport, System.Nullable<bool> UseLargeFRS)
        {
            var __method_params = ManagementObject.GetMethodParameters("Format");
            // These parameters shadow the properties of the same names, so AllocationUnitSize,
            // FileSystem and FileSystemLabel here are the caller's arguments, not this volume's
            // current values. Reading the volume's values would need this.AllocationUnitSize and
            // similar.
            __method_params["AllocationUnitSize"] = AllocationUnitSize;
            __method_params["Compress"] = Compress;
            __method_params["DisableHeatGathering"] = DisableHeatGathering;
            __method_params["FileSystem"] = FileSystem;
            __method_params["FileSystemLabel"] = FileSystemLabel;
            __method_params["Force"] = Force;
            __method_params["Full"] = Full;
            __method_params["RunAsJob"] = RunAsJob;
            __method_params["SetIntegrityStreams"] = SetIntegrityStreams;
            __method_params["ShortFileNameSupport"] = ShortFileNameSupport;
            __method_params["UseLargeFRS"] = UseLargeFRS;
            // The returned wrapper's FormattedVolume turns the embedded volume in the
            // out-parameters back into an MSFT_Volume.
            return new MSFT_Volume_FormatReturnValue(ManagementObject.InvokeMethod("Format", __method_params, null));
        }

        /// <summary>
        /// Sends four flags. The result adds an Output value beside the job, status and return code
        /// that the other job-producing methods return.
        /// </summary>
        public MSFT_Volume_RepairReturnValue Repair(System.Nullable<bool> OfflineScanAndFix, System.Nullable<bool> RunAsJob, System.Nullable<bool> Scan, System.Nullable<bool> SpotFix)
        {
            var __method_params = ManagementObject.GetMethodParameters("Repair");
            __method_params["OfflineScanAndFix"] = OfflineScanAndFix;
            __method_params["RunAsJob"] = RunAsJob;
            __method_params["Scan"] = Scan;
            __method_params["SpotFix"] = SpotFix;
            return new MSFT_Volume_RepairReturnValue(ManagementObject.InvokeMethod("Repair", __method_params, null));
        }

        /// <summary>
        /// The seven flags are matched to WMI parameters by name, so the order of these assignments
        /// has no effect on the call.
        /// </summary>
        public MSFT_Volume_OptimizeReturnValue Optimize(System.Nullable<bool> Analyze, System.Nullable<bool> Defrag, System.Nullable<bool> NormalPriority, System.Nullable<bool> ReTrim, System.Nullable<bool> RunAsJob, System.Nullable<bool> SlabConsolidate, System.Nullable<bool> TierOptimize)
        {
            var __method_params = ManagementObject.GetMethodParameters("Optimize");
            __method_params["Analyze"] = Analyze;
            __method_params["Defrag"] = Defrag;
            __method_params["NormalPriority"] = NormalPriority;
            __method_params["ReTrim"] = ReTrim;
            __method_params["RunAsJob"] = RunAsJob;
            __method_params["SlabConsolidate"] = SlabConsolidate;
            __method_params["TierOptimize"] = TierOptimize;
            return new MSFT_Volume_OptimizeReturnValue(ManagementObject.InvokeMethod("Optimize", __method_params, null));
        }

        /// <summary>
        /// Unlike the FileSystemLabel setter, this call goes through WMI. Nothing here reloads the
        /// held object afterwards, so its FileSystemLabel keeps the earlier value until the volume
        /// is fetched again.
        /// </summary>
        public MSFT_Volume_SetFileSystemLabelReturnValue SetFileSystemLabel(string FileSystemLabel)
        {
            var __method_params = ManagementObject.GetMethodParameters("SetFileSystemLabel");
            __method_params["FileSystemLabel"] = FileSystemLabel;
            return new MSFT_Volume_SetFileSystemLabelReturnValue(ManagementObject.InvokeMethod("SetFileSystemLabel", __method_params, null));
        }

        /// <summary>
        /// Takes no arguments but still fetches the parameter object, so parameterless methods
        /// follow the same invocation path as the rest.
        /// </summary>
        public MSFT_Volume_GetSupportedFileSystemsReturnValue GetSupportedFileSystems()
        {
            var __method_params = ManagementObject.GetMethodParameters("GetSupportedFileSystems");
            return new MSFT_Volume_GetSupportedFileSystemsReturnValue(ManagementObject.InvokeMethod("GetSupportedFileSystems", __method_params, null));
        }

        /// <summary>
        /// The FileSystem argument shadows the property of the same name. The sizes come back in
        /// the result's SupportedClusterSizes array.
        /// </summary>
        public MSFT_Volume_GetSupportedClusterSizesReturnValue GetSupportedClusterSizes(string FileSystem)
        {
            var __method_params = ManagementObject.GetMethodParameters("GetSupportedClusterSizes");
            __method_params["FileSystem"] = FileSystem;
            return new MSFT_Volume_GetSupportedClusterSizesReturnValue(ManagementObject.InvokeMethod("GetSupportedClusterSizes", __method_params, null));
        }

        /// <summary>
        /// The count is read from the result's CorruptionCount, separate from ReturnValue, so a
        /// null count and a nonzero return code have to be checked independently.
        /// </summary>
        public MSFT_Volume_GetCorruptionCountReturnValue GetCorruptionCount()
        {
            var __method_params = ManagementObject.GetMethodParameters("GetCorruptionCount");
            return new MSFT_Volume_GetCorruptionCountReturnValue(ManagementObject.InvokeMethod("GetCorruptionCount", __method_params, null));
        }

        /// <summary>
        /// The attribute value is returned in VolumeScrubEnabled. SetAttributes returns no
        /// attribute value, so confirming a change means calling this method again.
        /// </summary>
        public MSFT_Volume_GetAttributesReturnValue GetAttributes()
        {
            var __method_params = ManagementObject.GetMethodParameters("GetAttributes");
            return new MSFT_Volume_GetAttributesReturnValue(ManagementObject.InvokeMethod("GetAttributes", __method_params, null));
        }

        /// <summary>
        /// EnableVolumeScrub is sent as given; null is stored as a null parameter value, not as
        /// false.
        /// </summary>
        public MSFT_Volume_SetAttributesReturnValue SetAttributes(System.Nullable<bool> EnableVolumeScrub)
        {
            var __method_params = ManagementObject.GetMethodParameters("SetAttributes");
            __method_params["EnableVolumeScrub"] = EnableVolumeScrub;
            return new MSFT_Volume_SetAttributesReturnValue(ManagementObject.InvokeMethod("SetAttributes", __method_params, null));
        }

        /// <summary>
        /// The only method that returns the bare code instead of a wrapper. It indexes ReturnValue
        /// on the out-parameters and casts with as, so a value not boxed as uint comes back as
        /// null, and any extended status is dropped.
        /// </summary>
        public System.Nullable<uint> Flush()
        {
            var __method_params = ManagementObject.GetMethodParameters("Flush");
            return ManagementObject.InvokeMethod("Flush", __method_params, null)["ReturnValue"] as System.Nullable<uint>;
        }

        /// <summary>
        /// The Size argument shadows the Size property. The current size is neither read nor
        /// compared before the call, so any value, including the present one, is sent unchanged.
        /// </summary>
        public MSFT_Volume_ResizeReturnValue Resize(System.Nullable<bool> RunAsJob, System.Nullable<ulong> Size)
        {
            var __method_params = ManagementObject.GetMethodParameters("Resize");
            __method_params["RunAsJob"] = RunAsJob;
            __method_params["Size"] = Size;
            return new MSFT_Volume_ResizeReturnValue(ManagementObject.InvokeMethod("Resize", __method_params, null));
        }

        /// <summary>
        /// The findings come back in the result's DiagnoseResults, alongside ExtendedStatus and
        /// ReturnValue.
        /// </summary>
        public MSFT_Volume_DiagnoseReturnValue Diagnose()
        {
            var __method_params = ManagementObject.GetMethodParameters("Diagnose");
            return new MSFT_Volume_DiagnoseReturnValue(ManagementObject.InvokeMethod("Diagnose", __method_params, null));
        }

        /// <summary>
        /// The DedupMode argument shadows the property of the same name. The held object's
        /// DedupMode is not reloaded after the call.
        /// </summary>
        public MSFT_Volume_SetDedupModeReturnValue SetDedupMode(System.Nullable<uint> DedupMode)
        {
            var __method_params = ManagementObject.GetMethodParameters("SetDedupMode");
            __method_params["DedupMode"] = DedupMode;
            return new MSFT_Volume_SetDedupModeReturnValue(ManagementObject.InvokeMethod("SetDedupMode", __method_params, null));
        }

        /// <summary>
        /// The result's DedupProperties is read with an as cast, so it is null whenever the stored
        /// value is not of that type.
        /// </summary>
        public MSFT_Volume_GetDedupPropertiesReturnValue GetDedupProperties()
        {
            var __method_params = ManagementObject.GetMethodParameters("GetDedupProperties");
            return new MSFT_Volume_GetDedupPropertiesReturnValue(ManagementObject.InvokeMethod("GetDedupProperties", __method_params, null));
        }

        #endregion

        #region ReturnValues

        /// <summary>
        /// Each nested ReturnValue class wraps the out-parameters returned by one InvokeMethod call
        /// and reads named values from it with as casts. Its setters edit only that local object,
        /// which is never sent to WMI again.
        /// </summary>
        public class MSFT_Volume_DeleteObjectReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject
            { get; set; }

            #region Constructors
            public MSFT_Volume_DeleteObjectReturnValue(System.Management.ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
            #endregion

            #region Properties

            /// <summary>
            /// A null here means the out-parameter value was null or not a string, so callers
            /// cannot use it to tell those two cases apart.
            /// </summary>
            public string CreatedStorageJob
            {
                get
                {
                    return this.ManagementBaseObject["CreatedStorageJob"] as string;
                }
                set
                {
                    this.ManagementBaseObject["CreatedStorageJob"] = value;
                }
            }

            /// <summary>
            /// The as cast to MSFT_StorageExtendedStatus returns null, without throwing, whenever
            /// the stored value is not an instance of that type.
            /// </summary>
            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get
                {
                    return this.ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
                }
                set
                {
                    this.ManagementBaseObject["ExtendedStatus"] = value;
                }
            }

            /// <summary>
            /// The method's result code. A null here means the value was null or not boxed as uint,
            /// and it should not be read as success.
            /// </summary>
            public System.Nullable<uint> ReturnValue
            {
                get
                {
                    return this.ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
                }
                set
                {
                    this.ManagementBaseObject["ReturnValue"] = value;
                }
            }

            #endregion
        }

        /// <summary>
        /// Adds FormattedVolume to the job, status and return code that the other job-producing
        /// results carry.
        /// </summary>
        public class MSFT_Volume_FormatReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject
            { get; set; }

            #region Constructors
            public MSFT_Volume_FormatReturnValue(System.Management.ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
            #endregion

            #region Properties

            public string CreatedStorageJob
            {
                get
                {
                    return this.ManagementBaseObject["CreatedStorageJob"] as string;
                }
                set
                {
                    this.ManagementBaseObject["CreatedStorageJob"] = value;
                }
            }

            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get
                {
                    return this.ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
                }
                set
                {
                    this.ManagementBaseObject["ExtendedStatus"] = value;
                }
            }

            /// <summary>
            /// Builds a new MSFT_Volume each time it is read, so two reads return two distinct
            /// wrappers around conversions of the same embedded value.
            /// </summary>
            public MSFT_Volume FormattedVolume
            {
                get
                {
                    // The raw value is first cast to ManagementBaseObject. A value of any other
                    // type therefore takes the same path as null and yields a null volume.
                    var embedded = this.ManagementBaseObject["FormattedVolume"] as System.Management.ManagementBaseObject;
                    // ToInstance is given a fixed local namespace path,
                    // \\.\Root\Microsoft\Windows\Storage, whatever computerName was passed to
                    // GetInstances.
                    return embedded == null ? null : new MSFT_Volume(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance("\\\\.\\Root\\Microsoft\\Windows\\Storage", embedded));
                }
                set
                {
                    // Stores the wrapper's ManagementObject rather than the wrapper itself; a null
                    // volume stays null.
                    this.ManagementBaseObject["FormattedVolume"] = value == null ? null : value.ManagementObject;
                }
            }

            public System.Nullable<uint> ReturnValue
            {
                get
                {
                    return this.ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
                }
                set
                {
                    this.ManagementBaseObject["ReturnValue"] = value;
                }
            }

            #endregion
        }

        /// <summary>
        /// Holds Repair's out-parameters. It is the only result here with an Output value.
        /// </summary>
        public class MSFT_Volume_RepairReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject
            { get; set; }

            #region Constructors
            public MSFT_Volume_RepairReturnValue(System.Management.ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
            #endregion

            #region Properties

            public string CreatedStorageJob
            {
                get
                {
                    return this.ManagementBaseObject["CreatedStorageJob"] as string;
                }
                set
                {
                    this.ManagementBaseObject["CreatedStorageJob"] = value;
                }
            }

            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get
                {
                    return this.ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
                }
                set
                {
                    this.ManagementBaseObject["ExtendedStatus"] = value;
                }
            }

            /// <summary>
            /// Kept as a raw uint; this class gives its values no meaning.
            /// </summary>
            public System.Nullable<uint> Output
            {
                get
                {
                    return this.ManagementBaseObject["Output"] as System.Nullable<uint>;
                }
                set
                {
                    this.ManagementBaseObject["Output"] = value;
                }
            }

            public System.Nullable<uint> ReturnValue
            {
                get
                {
                    return this.ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
                }
                set
                {
                    this.ManagementBaseObject["ReturnValue"] = value;
                }
            }

            #endregion
        }

        /// <summary>
        /// Carries the same three values as DeleteObject's result, but as its own type so that each
        /// method has a distinct return type.
        /// </summary>
        public class MSFT_Volume_OptimizeReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject
            { get; set; }

            #region Constructors
            public MSFT_Volume_OptimizeReturnValue(System.Management.ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
            #endregion

            #region Properties

            public string CreatedStorageJob
            {
                get
                {
                    return this.ManagementBaseObject["CreatedStorageJob"] as string;
                }
                set
                {
                    this.ManagementBaseObject["CreatedStorageJob"] = value;
                }
            }

            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get
                {
                    return this.ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
                }
                set
                {
                    this.ManagementBaseObject["ExtendedStatus"] = value;
                }
            }

            public System.Nullable<uint> ReturnValue
            {
                get
                {
                    return this.ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
                }
                set
                {
                    this.ManagementBaseObject["ReturnValue"] = value;
                }
            }

            #endregion
        }

        /// <summary>
        /// Has no CreatedStorageJob, unlike the DeleteObject, Format, Repair, Optimize and Resize
        /// results, so this call never gives the caller a job reference.
        /// </summary>
        public class MSFT_Volume_SetFileSystemLabelReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject
            { get; set; }

            #region Constructors
            public MSFT_Volume_SetFileSystemLabelReturnValue(System.Management.ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
            #endregion

            #region Properties

            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get
                {
                    return this.ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
                }
                set
                {
                    this.ManagementBaseObject["ExtendedStatus"] = value;
                }
            }

            public System.Nullable<uint> ReturnValue
            {
                get
                {
                    return this.ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
                }
                set
                {
                    this.ManagementBaseObject["ReturnValue"] = value;
                }
            }

            #endregion
        }

        /// <summary>
        /// Pairs the file-system list with the status values of the call that produced it.
        /// </summary>
        public class MSFT_Volume_GetSupportedFileSystemsReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject
            { get; set; }

            #region Constructors
            public MSFT_Volume_GetSupportedFileSystemsReturnValue(System.Management.ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
            #endregion

            #region Properties

            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get
                {
                    return this.ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
                }
                set
                {
                    this.ManagementBaseObject["ExtendedStatus"] = value;
                }
            }

            public System.Nullable<uint> ReturnValue
            {
                get
                {
                    return this.ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
                }
                set
                {
                    this.ManagementBaseObject["ReturnValue"] = value;
                }
            }

            /// <summary>
            /// Cast with as string[], so a null value or an array of any other element type reads
            /// as null. It does not go through ToNullableUIntArray as the numeric arrays do.
            /// </summary>
            public string[] SupportedFileSystems
            {
                get
                {
                    return this.ManagementBaseObject["SupportedFileSystems"] as string[];
                }
                set
                {
                    this.ManagementBaseObject["SupportedFileSystems"] = value;
                }
            }

            #endregion
        }

        /// <summary>
        /// Holds the cluster sizes for the file system named in the GetSupportedClusterSizes call.
        /// </summary>
        public class MSFT_Volume_GetSupportedClusterSizesReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject
            { get; set; }

            #region Constructors
            public MSFT_Volume_GetSupportedClusterSizesReturnValue(System.Management.ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
            #endregion

            #region Properties

            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get
                {
                    return this.ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
                }
                set
                {
                    this.ManagementBaseObject["ExtendedStatus"] = value;
                }
            }

            public System.Nullable<uint> ReturnValue
            {
                get
                {
                    return this.ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
                }
                set
                {
                    this.ManagementBaseObject["ReturnValue"] = value;
                }
            }

            /// <summary>
            /// Converted by the same helper as OperationalStatus, so its elements are nullable
            /// uints.
            /// </summary>
            public System.Nullable<uint>[] SupportedClusterSizes
            {
                get
                {
                    return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(this.ManagementBaseObject["SupportedClusterSizes"]);
                }
                set
                {
                    this.ManagementBaseObject["SupportedClusterSizes"] = value;
                }
            }

            #endregion
        }

        /// <summary>
        /// Holds the count separately from ReturnValue, so both are read from the same
        /// out-parameters object.
        /// </summary>
        public class MSFT_Volume_GetCorruptionCountReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject
            { get; set; }

            #region Constructors
            public MSFT_Volume_GetCorruptionCountReturnValue(System.Management.ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
            #endregion

            #region Properties

            /// <summary>
            /// Null when the value is null or not a boxed uint, which is distinct from a count of
            /// zero.
            /// </summary>
            public System.Nullable<uint> CorruptionCount
            {
                get
                {
                    return this.ManagementBaseObject["CorruptionCount"] as System.Nullable<uint>;
                }
                set
                {
                    this.ManagementBaseObject["CorruptionCount"] = value;
                }
            }

            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get
                {
                    return this.ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
                }
                set
                {
                    this.ManagementBaseObject["ExtendedStatus"] = value;
                }
            }

            public System.Nullable<uint> ReturnValue
            {
                get
                {
                    return this.ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
                }
                set
                {
                    this.ManagementBaseObject["ReturnValue"] = value;
                }
            }

            #endregion
        }

        /// <summary>
        /// Unlike every other result in this file, it has no ExtendedStatus, only the code and the
        /// attribute value.
        /// </summary>
        public class MSFT_Volume_GetAttributesReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject
            { get; set; }

            #region Constructors
            public MSFT_Volume_GetAttributesReturnValue(System.Management.ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
            #endregion

            #region Properties

            public System.Nullable<uint> ReturnValue
            {
                get
                {
                    return this.ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
                }
                set
                {
                    this.ManagementBaseObject["ReturnValue"] = value;
                }
            }

            /// <summary>
            /// A null here, whether from a null value or one not boxed as bool, is distinct from
            /// false.
            /// </summary>
            public System.Nullable<bool> VolumeScrubEnabled
            {
                get
                {
                    return this.ManagementBaseObject["VolumeScrubEnabled"] as System.Nullable<bool>;
                }
                set
                {
                    this.ManagementBaseObject["VolumeScrubEnabled"] = value;
                }
            }

            #endregion
        }

        /// <summary>
        /// Carries only status and code, with no attribute value, so it cannot confirm the new
        /// setting.
        /// </summary>
        public class MSFT_Volume_SetAttributesReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject
            { get; set; }

            #region Constructors
            public MSFT_Volume_SetAttributesReturnValue(System.Management.ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
            #endregion

            #region Properties

            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get
                {
                    return this.ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
                }
                set
                {
                    this.ManagementBaseObject["ExtendedStatus"] = value;
                }
            }

            public System.Nullable<uint> ReturnValue
            {
                get
                {
                    return this.ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
                }
                set
                {
                    this.ManagementBaseObject["ReturnValue"] = value;
                }
            }

            #endregion
        }

        /// <summary>
        /// Holds Resize's out-parameters; the new size is not among them and must be read from the
        /// volume again.
        /// </summary>
        public class MSFT_Volume_ResizeReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject
            { get; set; }

            #region Constructors
            public MSFT_Volume_ResizeReturnValue(System.Management.ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
            #endregion

            #region Properties

            public string CreatedStorageJob
            {
                get
                {
                    return this.ManagementBaseObject["CreatedStorageJob"] as string;
                }
                set
                {
                    this.ManagementBaseObject["CreatedStorageJob"] = value;
                }
            }

            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get
                {
                    return this.ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
                }
                set
                {
                    this.ManagementBaseObject["ExtendedStatus"] = value;
                }
            }

            public System.Nullable<uint> ReturnValue
            {
                get
                {
                    return this.ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
                }
                set
                {
                    this.ManagementBaseObject["ReturnValue"] = value;
                }
            }

            #endregion
        }

        /// <summary>
        /// Holds Diagnose's out-parameters.
        /// </summary>
        public class MSFT_Volume_DiagnoseReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject
            { get; set; }

            #region Constructors
            public MSFT_Volume_DiagnoseReturnValue(System.Management.ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
            #endregion

            #region Properties

            /// <summary>
            /// A jagged array cast with as. Any stored value that is not an
            /// MSFT_StorageDiagnoseResult[][] reads as null rather than being converted element by
            /// element.
            /// </summary>
            public MSFT_StorageDiagnoseResult[][] DiagnoseResults
            {
                get
                {
                    return this.ManagementBaseObject["DiagnoseResults"] as MSFT_StorageDiagnoseResult[][];
                }
                set
                {
                    this.ManagementBaseObject["DiagnoseResults"] = value;
                }
            }

            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get
                {
                    return this.ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
                }
                set
                {
                    this.ManagementBaseObject["ExtendedStatus"] = value;
                }
            }

            public System.Nullable<uint> ReturnValue
            {
                get
                {
                    return this.ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
                }
                set
                {
                    this.ManagementBaseObject["ReturnValue"] = value;
                }
            }

            #endregion
        }

        /// <summary>
        /// Carries only status and code; the mode actually set is not echoed back.
        /// </summary>
        public class MSFT_Volume_SetDedupModeReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject
            { get; set; }

            #region Constructors
            public MSFT_Volume_SetDedupModeReturnValue(System.Management.ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
            #endregion

            #region Properties

            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get
                {
                    return this.ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
                }
                set
                {
                    this.ManagementBaseObject["ExtendedStatus"] = value;
                }
            }

            public System.Nullable<uint> ReturnValue
            {
                get
                {
                    return this.ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
                }
                set
                {
                    this.ManagementBaseObject["ReturnValue"] = value;
                }
            }

            #endregion
        }

        /// <summary>
        /// Holds GetDedupProperties's out-parameters.
        /// </summary>
        public class MSFT_Volume_GetDedupPropertiesReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject
            { get; set; }

            #region Constructors
            public MSFT_Volume_GetDedupPropertiesReturnValue(System.Management.ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
            #endregion

            #region Properties

            /// <summary>
            /// The as cast gives null, not an exception, when the stored value is null or of
            /// another type.
            /// </summary>
            public MSFT_DedupProperties DedupProperties
            {
                get
                {
                    return this.ManagementBaseObject["DedupProperties"] as MSFT_DedupProperties;
                }
                set
                {
                    this.ManagementBaseObject["DedupProperties"] = value;
                }
            }

            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get
                {
                    return this.ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
                }
                set
                {
                    this.ManagementBaseObject["ExtendedStatus"] = value;
                }
            }

            public System.Nullable<uint> ReturnValue
            {
                get
                {
                    return this.ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
                }
                set
                {
                    this.ManagementBaseObject["ReturnValue"] = value;
                }
            }

            #endregion
        }

        #endregion
    }
}
