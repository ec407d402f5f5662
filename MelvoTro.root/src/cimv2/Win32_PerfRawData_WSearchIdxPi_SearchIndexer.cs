/*
 * Wraps WMI objects from System.Management in typed classes and fetches them with WQL queries.
 * Each class holds one ManagementObject, and its properties read and write named values on it.
 * Dates are converted between DMTF strings and DateTime. A static GetInstances on each class
 * connects a ManagementScope for a computer and namespace, then builds "select * from <class>"
 * plus an optional where clause. It runs the query through a ManagementObjectSearcher with a
 * timeout and returns a list with one wrapper per result. A wrapper works only while its
 * ManagementObject property is non-null; the constructor sets it and nothing else does.
 */
namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Typed view over one instance of the WMI class named in the query below. Each property
    /// forwards to the same-named key in the ManagementObject indexer. The string key, not the C#
    /// property name, decides which WMI value is read or written, so renaming a property is
    /// harmless but editing its key string points it at a different value.
    /// </summary>
    public class Win32_PerfRawData_WSearchIdxPi_SearchIndexer
    {
        /// <summary>
        /// Backing object shared by every property. All getters and setters dereference it without
        /// a null check, so a wrapper whose ManagementObject is null throws NullReferenceException
        /// on the first property access. It is publicly settable, so swapping it makes all
        /// properties reflect the new instance at once.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Counter properties typed Nullable&lt;UInt32&gt; return null both when WMI holds no value
        /// and when the boxed value is some other numeric type, because C# unboxing with "as" to a
        /// nullable requires the exact boxed type.
        /// </summary>
        public System.Nullable<System.UInt32> ActiveConnections
        {
            get
            {
                // The "as" cast never throws on a type mismatch. A boxed 5u yields 5, but a boxed
                // int 5 or a boxed ulong 5 yields null, so a null here does not prove the counter
                // is absent.
                return this.ManagementObject["ActiveConnections"] as System.Nullable<System.UInt32>;
            }
            set
            {
                // Assigning stores the boxed value, or null, on the wrapped object. In
                // System.Management, property changes on a ManagementObject stay local until Put
                // is called on that object.
                this.ManagementObject["ActiveConnections"] = value;
            }
        }
        /// <summary>
        /// String properties use "as string", so a non-string value comes back as null rather than
        /// throwing.
        /// </summary>
        public string Caption
        {
            get
            {
                return this.ManagementObject["Caption"] as string;
            }
            set
            {
                this.ManagementObject["Caption"] = value;
            }
        }
        /// <summary>
        /// Same pattern as ActiveConnections: returns the value only when it is boxed as UInt32,
        /// otherwise null.
        /// </summary>
        public System.Nullable<System.UInt32> CleanWidSets
        {
            get
            {
                return this.ManagementObject["CleanWidSets"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["CleanWidSets"] = value;
            }
        }
        public string Description
        {
            get
            {
                return this.ManagementObject["Description"] as string;
            }
            set
            {
                this.ManagementObject["Description"] = value;
            }
        }
        /// <summary>
        /// Read and write go to the "DirtyWidSets" key. The getter and setter keys must stay
        /// identical or a written value would not be the one read back.
        /// </summary>
        public System.Nullable<System.UInt32> DirtyWidSets
        {
            get
            {
                return this.ManagementObject["DirtyWidSets"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["DirtyWidSets"] = value;
            }
        }
        public System.Nullable<System.UInt32> DocumentsFiltered
        {
            get
            {
                return this.ManagementObject["DocumentsFiltered"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["DocumentsFiltered"] = value;
            }
        }
        /// <summary>
        /// The Frequency_ and Timestamp_ properties use Nullable&lt;ulong&gt;. Only a boxed UInt64
        /// unboxes here; a boxed UInt32 or Int64 gives null.
        /// </summary>
        public System.Nullable<ulong> Frequency_Object
        {
            get
            {
                // Returns null when the key holds no value or a non-ulong value. The getter itself
                // performs no conversion or scaling.
                return this.ManagementObject["Frequency_Object"] as System.Nullable<ulong>;
            }
            set
            {
                this.ManagementObject["Frequency_Object"] = value;
            }
        }
        /// <summary>
        /// Same ulong pattern as Frequency_Object; the raw stored value is returned unchanged.
        /// </summary>
        public System.Nullable<ulong> Frequency_PerfTime
        {
            get
            {
                return this.ManagementObject["Frequency_PerfTime"] as System.Nullable<ulong>;
            }
            set
            {
                this.ManagementObject["Frequency_PerfTime"] = value;
            }
        }
        /// <summary>
        /// Same ulong pattern; the setter accepts null and stores it as is.
        /// </summary>
        public System.Nullable<ulong> Frequency_Sys100NS
        {
            get
            {
                return this.ManagementObject["Frequency_Sys100NS"] as System.Nullable<ulong>;
            }
            set
            {
                this.ManagementObject["Frequency_Sys100NS"] = value;
            }
        }
        /// <summary>
        /// Returns the raw UInt32 stored under "IndexSize"; no unit conversion is done here.
        /// </summary>
        public System.Nullable<System.UInt32> IndexSize
        {
            get
            {
                return this.ManagementObject["IndexSize"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["IndexSize"] = value;
            }
        }
        /// <summary>
        /// The L0 group has five keys: IndexesWordlists, MergeFlushCount, MergeFlushSpeedAverage,
        /// MergeFlushSpeedLast and MergesflushesNow. Levels L1 through L8 each have four:
        /// MergeCount, MergesNow, MergeSpeedaverage and MergeSpeedlast.
        /// </summary>
        public System.Nullable<System.UInt32> L0IndexesWordlists
        {
            get
            {
                return this.ManagementObject["L0IndexesWordlists"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L0IndexesWordlists"] = value;
            }
        }
        public System.Nullable<System.UInt32> L0MergeFlushCount
        {
            get
            {
                return this.ManagementObject["L0MergeFlushCount"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L0MergeFlushCount"] = value;
            }
        }
        public System.Nullable<System.UInt32> L0MergeFlushSpeedAverage
        {
            get
            {
                return this.ManagementObject["L0MergeFlushSpeedAverage"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L0MergeFlushSpeedAverage"] = value;
            }
        }
        public System.Nullable<System.UInt32> L0MergeFlushSpeedLast
        {
            get
            {
                return this.ManagementObject["L0MergeFlushSpeedLast"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L0MergeFlushSpeedLast"] = value;
            }
        }
        /// <summary>
        /// The key string keeps its mixed casing exactly as written; the getter and setter both use
        /// it.
        /// </summary>
        public System.Nullable<System.UInt32> L0MergesflushesNow
        {
            get
            {
                return this.ManagementObject["L0MergesflushesNow"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L0MergesflushesNow"] = value;
            }
        }
        /// <summary>
        /// Starts the per-level groups that repeat for L1 to L8. Each group reads four UInt32
        /// values under keys that differ only in the level digit.
        /// </summary>
        public System.Nullable<System.UInt32> L1MergeCount
        {
            get
            {
                return this.ManagementObject["L1MergeCount"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L1MergeCount"] = value;
            }
        }
        public System.Nullable<System.UInt32> L1MergesNow
        {
            get
            {
                return this.ManagementObject["L1MergesNow"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L1MergesNow"] = value;
            }
        }
        /// <summary>
        /// The key spelling "Speedaverage" differs in case from L0's "SpeedAverage". Each property
        /// uses its own key string as written.
        /// </summary>
        public System.Nullable<System.UInt32> L1MergeSpeedaverage
        {
            get
            {
                return this.ManagementObject["L1MergeSpeedaverage"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L1MergeSpeedaverage"] = value;
            }
        }
        public System.Nullable<System.UInt32> L1MergeSpeedlast
        {
            get
            {
                return this.ManagementObject["L1MergeSpeedlast"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L1MergeSpeedlast"] = value;
            }
        }
        /// <summary>
        /// Same four-key layout as L1, with the digit 2 in every key.
        /// </summary>
        public System.Nullable<System.UInt32> L2MergeCount
        {
            get
            {
                return this.ManagementObject["L2MergeCount"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L2MergeCount"] = value;
            }
        }
        public System.Nullable<System.UInt32> L2MergesNow
        {
            get
            {
                return this.ManagementObject["L2MergesNow"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L2MergesNow"] = value;
            }
        }
        public System.Nullable<System.UInt32> L2MergeSpeedaverage
        {
            get
            {
                return this.ManagementObject["L2MergeSpeedaverage"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L2MergeSpeedaverage"] = value;
            }
        }
        public System.Nullable<System.UInt32> L2MergeSpeedlast
        {
            get
            {
                return this.ManagementObject["L2MergeSpeedlast"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L2MergeSpeedlast"] = value;
            }
        }
        /// <summary>
        /// Same layout, level 3.
        /// </summary>
        public System.Nullable<System.UInt32> L3MergeCount
        {
            get
            {
                return this.ManagementObject["L3MergeCount"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L3MergeCount"] = value;
            }
        }
        public System.Nullable<System.UInt32> L3MergesNow
        {
            get
            {
                return this.ManagementObject["L3MergesNow"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L3MergesNow"] = value;
            }
        }
        public System.Nullable<System.UInt32> L3MergeSpeedaverage
        {
            get
            {
                return this.ManagementObject["L3MergeSpeedaverage"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L3MergeSpeedaverage"] = value;
            }
        }
        public System.Nullable<System.UInt32> L3MergeSpeedlast
        {
            get
            {
                return this.ManagementObject["L3MergeSpeedlast"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L3MergeSpeedlast"] = value;
            }
        }
        /// <summary>
        /// Same layout, level 4.
        /// </summary>
        public System.Nullable<System.UInt32> L4MergeCount
        {
            get
            {
                return this.ManagementObject["L4MergeCount"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L4MergeCount"] = value;
            }
        }
        public System.Nullable<System.UInt32> L4MergesNow
        {
            get
            {
                return this.ManagementObject["L4MergesNow"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L4MergesNow"] = value;
            }
        }
        public System.Nullable<System.UInt32> L4MergeSpeedaverage
        {
            get
            {
                return this.ManagementObject["L4MergeSpeedaverage"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L4MergeSpeedaverage"] = value;
            }
        }
        public System.Nullable<System.UInt32> L4MergeSpeedlast
        {
            get
            {
                return this.ManagementObject["L4MergeSpeedlast"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L4MergeSpeedlast"] = value;
            }
        }
        /// <summary>
        /// Same layout, level 5.
        /// </summary>
        public System.Nullable<System.UInt32> L5MergeCount
        {
            get
            {
                return this.ManagementObject["L5MergeCount"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L5MergeCount"] = value;
            }
        }
        public System.Nullable<System.UInt32> L5MergesNow
        {
            get
            {
                return this.ManagementObject["L5MergesNow"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L5MergesNow"] = value;
            }
        }
        public System.Nullable<System.UInt32> L5MergeSpeedaverage
        {
            get
            {
                return this.ManagementObject["L5MergeSpeedaverage"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L5MergeSpeedaverage"] = value;
            }
        }
        public System.Nullable<System.UInt32> L5MergeSpeedlast
        {
            get
            {
                return this.ManagementObject["L5MergeSpeedlast"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L5MergeSpeedlast"] = value;
            }
        }
        /// <summary>
        /// Same layout, level 6.
        /// </summary>
        public System.Nullable<System.UInt32> L6MergeCount
        {
            get
            {
                return this.ManagementObject["L6MergeCount"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L6MergeCount"] = value;
            }
        }
        public System.Nullable<System.UInt32> L6MergesNow
        {
            get
            {
                return this.ManagementObject["L6MergesNow"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L6MergesNow"] = value;
            }
        }
        public System.Nullable<System.UInt32> L6MergeSpeedaverage
        {
            get
            {
                return this.ManagementObject["L6MergeSpeedaverage"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L6MergeSpeedaverage"] = value;
            }
        }
        public System.Nullable<System.UInt32> L6MergeSpeedlast
        {
            get
            {
                return this.ManagementObject["L6MergeSpeedlast"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L6MergeSpeedlast"] = value;
            }
        }
        /// <summary>
        /// Same layout, level 7.
        /// </summary>
        public System.Nullable<System.UInt32> L7MergeCount
        {
            get
            {
                return this.ManagementObject["L7MergeCount"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L7MergeCount"] = value;
            }
        }
        public System.Nullable<System.UInt32> L7MergesNow
        {
            get
            {
                return this.ManagementObject["L7MergesNow"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L7MergesNow"] = value;
            }
        }
        public System.Nullable<System.UInt32> L7MergeSpeedaverage
        {
            get
            {
                return this.ManagementObject["L7MergeSpeedaverage"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L7MergeSpeedaverage"] = value;
            }
        }
        public System.Nullable<System.UInt32> L7MergeSpeedlast
        {
            get
            {
                return this.ManagementObject["L7MergeSpeedlast"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L7MergeSpeedlast"] = value;
            }
        }
        /// <summary>
        /// Same layout, level 8, the last per-level group in this class.
        /// </summary>
        public System.Nullable<System.UInt32> L8MergeCount
        {
            get
            {
                return this.ManagementObject["L8MergeCount"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L8MergeCount"] = value;
            }
        }
        public System.Nullable<System.UInt32> L8MergesNow
        {
            get
            {
                return this.ManagementObject["L8MergesNow"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L8MergesNow"] = value;
            }
        }
        public System.Nullable<System.UInt32> L8MergeSpeedaverage
        {
            get
            {
                return this.ManagementObject["L8MergeSpeedaverage"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L8MergeSpeedaverage"] = value;
            }
        }
        public System.Nullable<System.UInt32> L8MergeSpeedlast
        {
            get
            {
                return this.ManagementObject["L8MergeSpeedlast"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["L8MergeSpeedlast"] = value;
            }
        }
        /// <summary>
        /// The Master keys are four separate UInt32 values with no shared logic. Each reads
        /// independently, so one being null says nothing about the others.
        /// </summary>
        public System.Nullable<System.UInt32> MasterIndexLevel
        {
            get
            {
                return this.ManagementObject["MasterIndexLevel"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["MasterIndexLevel"] = value;
            }
        }
        /// <summary>
        /// Returns the stored UInt32 unchanged; any range such as a percentage is not checked or
        /// enforced here.
        /// </summary>
        public System.Nullable<System.UInt32> MasterMergeProgress
        {
            get
            {
                return this.ManagementObject["MasterMergeProgress"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["MasterMergeProgress"] = value;
            }
        }
        public System.Nullable<System.UInt32> MasterMergesNow
        {
            get
            {
                return this.ManagementObject["MasterMergesNow"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["MasterMergesNow"] = value;
            }
        }
        public System.Nullable<System.UInt32> MasterMergestoDate
        {
            get
            {
                return this.ManagementObject["MasterMergestoDate"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["MasterMergestoDate"] = value;
            }
        }
        /// <summary>
        /// String key "Name", read with "as string". A non-string value returns null.
        /// </summary>
        public string Name
        {
            get
            {
                return this.ManagementObject["Name"] as string;
            }
            set
            {
                this.ManagementObject["Name"] = value;
            }
        }
        /// <summary>
        /// PersistentIndexes plus one key per level L1 to L8. Each is read separately, and no sum
        /// or consistency check between them is made here.
        /// </summary>
        public System.Nullable<System.UInt32> PersistentIndexes
        {
            get
            {
                return this.ManagementObject["PersistentIndexes"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["PersistentIndexes"] = value;
            }
        }
        public System.Nullable<System.UInt32> PersistentIndexesL1
        {
            get
            {
                return this.ManagementObject["PersistentIndexesL1"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["PersistentIndexesL1"] = value;
            }
        }
        public System.Nullable<System.UInt32> PersistentIndexesL2
        {
            get
            {
                return this.ManagementObject["PersistentIndexesL2"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["PersistentIndexesL2"] = value;
            }
        }
        public System.Nullable<System.UInt32> PersistentIndexesL3
        {
            get
            {
                return this.ManagementObject["PersistentIndexesL3"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["PersistentIndexesL3"] = value;
            }
        }
        public System.Nullable<System.UInt32> PersistentIndexesL4
        {
            get
            {
                return this.ManagementObject["PersistentIndexesL4"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["PersistentIndexesL4"] = value;
            }
        }
        public System.Nullable<System.UInt32> PersistentIndexesL5
        {
            get
            {
                return this.ManagementObject["PersistentIndexesL5"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["PersistentIndexesL5"] = value;
            }
        }
        public System.Nullable<System.UInt32> PersistentIndexesL6
        {
            get
            {
                return this.ManagementObject["PersistentIndexesL6"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["PersistentIndexesL6"] = value;
            }
        }
        public System.Nullable<System.UInt32> PersistentIndexesL7
        {
            get
            {
                return this.ManagementObject["PersistentIndexesL7"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["PersistentIndexesL7"] = value;
            }
        }
        public System.Nullable<System.UInt32> PersistentIndexesL8
        {
            get
            {
                return this.ManagementObject["PersistentIndexesL8"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["PersistentIndexesL8"] = value;
            }
        }
        /// <summary>
        /// Three query counters read independently. Nothing here relates Queries to QueriesFailed
        /// plus QueriesSucceeded.
        /// </summary>
        public System.Nullable<System.UInt32> Queries
        {
            get
            {
                return this.ManagementObject["Queries"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["Queries"] = value;
            }
        }
        public System.Nullable<System.UInt32> QueriesFailed
        {
            get
            {
                return this.ManagementObject["QueriesFailed"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["QueriesFailed"] = value;
            }
        }
        public System.Nullable<System.UInt32> QueriesSucceeded
        {
            get
            {
                return this.ManagementObject["QueriesSucceeded"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["QueriesSucceeded"] = value;
            }
        }
        /// <summary>
        /// ShadowMergeLevels and ShadowMergeLevelsThreshold are returned as two raw UInt32 values.
        /// No comparison between them happens in this class.
        /// </summary>
        public System.Nullable<System.UInt32> ShadowMergeLevels
        {
            get
            {
                return this.ManagementObject["ShadowMergeLevels"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["ShadowMergeLevels"] = value;
            }
        }
        public System.Nullable<System.UInt32> ShadowMergeLevelsThreshold
        {
            get
            {
                return this.ManagementObject["ShadowMergeLevelsThreshold"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["ShadowMergeLevelsThreshold"] = value;
            }
        }
        /// <summary>
        /// The three Timestamp_ keys use the same ulong unboxing as the Frequency_ keys, so a value
        /// boxed as another integer type reads as null.
        /// </summary>
        public System.Nullable<ulong> Timestamp_Object
        {
            get
            {
                return this.ManagementObject["Timestamp_Object"] as System.Nullable<ulong>;
            }
            set
            {
                this.ManagementObject["Timestamp_Object"] = value;
            }
        }
        public System.Nullable<ulong> Timestamp_PerfTime
        {
            get
            {
                return this.ManagementObject["Timestamp_PerfTime"] as System.Nullable<ulong>;
            }
            set
            {
                this.ManagementObject["Timestamp_PerfTime"] = value;
            }
        }
        public System.Nullable<ulong> Timestamp_Sys100NS
        {
            get
            {
                return this.ManagementObject["Timestamp_Sys100NS"] as System.Nullable<ulong>;
            }
            set
            {
                this.ManagementObject["Timestamp_Sys100NS"] = value;
            }
        }
        /// <summary>
        /// Same UInt32 pattern as the other counters.
        /// </summary>
        public System.Nullable<System.UInt32> UniqueKeys
        {
            get
            {
                return this.ManagementObject["UniqueKeys"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["UniqueKeys"] = value;
            }
        }
        /// <summary>
        /// WorkItemsCreated and WorkItemsDeleted are separate reads. Any difference between them
        /// has to be computed by the caller.
        /// </summary>
        public System.Nullable<System.UInt32> WorkItemsCreated
        {
            get
            {
                return this.ManagementObject["WorkItemsCreated"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["WorkItemsCreated"] = value;
            }
        }
        public System.Nullable<System.UInt32> WorkItemsDeleted
        {
            get
            {
                return this.ManagementObject["WorkItemsDeleted"] as System.Nullable<System.UInt32>;
            }
            set
            {
                this.ManagementObject["WorkItemsDeleted"] = value;
            }
        }
        /// <summary>
        /// Stores the given object without validation. Passing null succeeds here, but any later
        /// property access then throws.
        /// </summary>
        public Win32_PerfRawData_WSearchIdxPi_SearchIndexer(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// Connects to a WMI namespace on computerName ("." means the local machine) and runs a
        /// select over this class. It wraps every returned object and returns them in the order the
        /// searcher yields them. Connection or query failures surface as exceptions from the
        /// library calls; nothing is caught here.
        /// </summary>
        public static System.Collections.Generic.IList<Win32_PerfRawData_WSearchIdxPi_SearchIndexer> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Result list filled below. It stays empty when the query matches nothing, so callers
            // get an empty list rather than null.
            var windowManagementObjectCollection = new System.Collections.Generic.List<Win32_PerfRawData_WSearchIdxPi_SearchIndexer>();

            // Builds the namespace path by concatenation: computerName "." gives \\.\root\cimv2,
            // and "HOST" gives \\HOST\root\cimv2. The name is not trimmed or checked.
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connects before the searcher is created, so a bad host or a denied namespace fails
            // here before any query text is built.
            scope.Connect();

            var queryString = "select * from Win32_PerfRawData_WSearchIdxPi_SearchIndexer";
            // A null or empty filter leaves the plain select over all instances. Whitespace-only
            // text is not empty, so it would still be appended.
            if (!(string.IsNullOrEmpty(filter)))
            {
                // Splices the filter verbatim after "where". For filter "Name = 'x'", the query
                // becomes "select * from Win32_PerfRawData_WSearchIdxPi_SearchIndexer where Name =
                // 'x'". Quoting and WQL syntax are left to the caller.
                queryString = $"{queryString} where {filter}";
            }


            // queryString is already a string, so ToString returns the same text. ObjectQuery
            // carries it as a WQL query.
            var query = new System.Management.ObjectQuery(queryString.ToString());

            // The using block disposes the searcher once all results have been wrapped.
            using (var searcher = new System.Management.ManagementObjectSearcher(scope, query))
            {
                // The TimeSpan arguments are hours, minutes and seconds, so connectTimeout counts
                // minutes: the default 20 gives 20 minutes, and 0 gives a zero TimeSpan. Despite
                // its name, this value goes to the searcher's options, not to scope.Connect, which
                // has already run.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                // Get runs the query. The using block disposes the collection after the loop,
                // while the wrappers keep their own references to each ManagementObject.
                using (var results = searcher.Get())
                {
                    // The explicit loop variable type makes foreach cast each item to
                    // ManagementObject. An item of another ManagementBaseObject type would throw
                    // InvalidCastException.
                    foreach (System.Management.ManagementObject meBaseObj in results)
                    {
                        // One wrapper per result in enumeration order, with no deduplication or
                        // filtering beyond the WQL where clause.
                        windowManagementObjectCollection.Add(new MelvoTro.root.cimv2.Win32_PerfRawData_WSearchIdxPi_SearchIndexer(meBaseObj));
                    }
                }
            }

            // Returned as IList, but the object is the List built above, so callers can add to or
            // remove from it.
            return windowManagementObjectCollection;
        }
    }
}
namespace MelvoTro.root.cimv2.Security.MicrosoftVolumeEncryption
{
    /// <summary>
    /// Typed view over the CIM_Indication class in the namespace that GetInstances below connects
    /// to. Its properties follow the same indexer pattern as the class above, except
    /// IndicationTime, which converts between DMTF strings and DateTime.
    /// </summary>
    public class CIM_Indication
    {
        /// <summary>
        /// Backing object for every property below, with the same null rule: a null here makes
        /// every property access throw.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// "as string[]" returns the array only when the stored value is a string array; otherwise
        /// it returns null. The returned array is whatever the indexer hands back, with no copy
        /// made here.
        /// </summary>
        public string[] CorrelatedIndications
        {
            get
            {
                return this.ManagementObject["CorrelatedIndications"] as string[];
            }
            set
            {
                this.ManagementObject["CorrelatedIndications"] = value;
            }
        }
        /// <summary>
        /// Plain string passthrough under the "IndicationFilterName" key.
        /// </summary>
        public string IndicationFilterName
        {
            get
            {
                return this.ManagementObject["IndicationFilterName"] as string;
            }
            set
            {
                this.ManagementObject["IndicationFilterName"] = value;
            }
        }
        public string IndicationIdentifier
        {
            get
            {
                return this.ManagementObject["IndicationIdentifier"] as string;
            }
            set
            {
                this.ManagementObject["IndicationIdentifier"] = value;
            }
        }
        /// <summary>
        /// Exposes a DMTF date-time string as Nullable&lt;DateTime&gt;. A stored null maps to null
        /// in both directions.
        /// </summary>
        public System.Nullable<System.DateTime> IndicationTime
        {
            get
            {
                // Checks for null first so that no conversion runs when WMI holds no value.
                if ((this.ManagementObject["IndicationTime"] != null))
                {
                    // ManagementDateTimeConverter.ToDateTime parses the DMTF form: date and time
                    // digits, a six-digit fraction, then a sign and a UTC offset in minutes. A
                    // non-null value that is not a string becomes null through "as string" before
                    // it reaches the converter.
                    return System.Management.ManagementDateTimeConverter.ToDateTime(this.ManagementObject["IndicationTime"] as string);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // A value is written back as a DMTF string through ToDmtfDateTime, and null clears
                // the property. The result is the inverse of the getter's parse.
                this.ManagementObject["IndicationTime"] = value.HasValue ? System.Management.ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }
        public string OtherSeverity
        {
            get
            {
                return this.ManagementObject["OtherSeverity"] as string;
            }
            set
            {
                this.ManagementObject["OtherSeverity"] = value;
            }
        }
        /// <summary>
        /// Nullable&lt;UInt16&gt;: only a value boxed as UInt16 unboxes here. Any other boxed type
        /// returns null.
        /// </summary>
        public System.Nullable<System.UInt16> PerceivedSeverity
        {
            get
            {
                return this.ManagementObject["PerceivedSeverity"] as System.Nullable<System.UInt16>;
            }
            set
            {
                this.ManagementObject["PerceivedSeverity"] = value;
            }
        }
        public string SequenceContext
        {
            get
            {
                return this.ManagementObject["SequenceContext"] as string;
            }
            set
            {
                this.ManagementObject["SequenceContext"] = value;
            }
        }
        /// <summary>
        /// Nullable&lt;long&gt;: only a boxed Int64 unboxes. A value stored as Int32 or as a string
        /// reads as null.
        /// </summary>
        public System.Nullable<long> SequenceNumber
        {
            get
            {
                return this.ManagementObject["SequenceNumber"] as System.Nullable<long>;
            }
            set
            {
                this.ManagementObject["SequenceNumber"] = value;
            }
        }
        /// <summary>
        /// Stores obj without a null check, exactly like the constructor of the class above.
        /// </summary>
        public CIM_Indication(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// Same query flow as the first GetInstances, but against the MicrosoftVolumeEncryption
        /// namespace and the CIM_Indication class. It connects, appends the optional filter after
        /// "where", runs the search with a minute-based timeout and wraps each result.
        /// </summary>
        public static System.Collections.Generic.IList<CIM_Indication> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var windowManagementObjectCollection = new System.Collections.Generic.List<CIM_Indication>();

            // The path is built by concatenation: computerName "." gives
            // \\.\Root\cimv2\Security\MicrosoftVolumeEncryption.
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
            scope.Connect();

            var queryString = "select * from CIM_Indication";
            // A null or empty filter skips the where clause; any other text is appended verbatim.
            if (!(string.IsNullOrEmpty(filter)))
            {
                queryString = $"{queryString} where {filter}";
            }


            var query = new System.Management.ObjectQuery(queryString.ToString());

            using (var searcher = new System.Management.ManagementObjectSearcher(scope, query))
            {
                // connectTimeout is read as minutes by this TimeSpan constructor and applies to
                // the search, not to the Connect call above.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using (var results = searcher.Get())
                {
                    foreach (System.Management.ManagementObject meBaseObj in results)
                    {
                        // Each result is wrapped in a CIM_Indication of this namespace, named
                        // fully so it cannot resolve to a class of the same name elsewhere.
                        windowManagementObjectCollection.Add(new MelvoTro.root.cimv2.Security.MicrosoftVolumeEncryption.CIM_Indication(meBaseObj));
                    }
                }
            }

            return windowManagementObjectCollection;
        }
    }
    /// <summary>
    /// Same members and query flow as CIM_Indication, plus ClassDefinition. No inheritance links
    /// these classes, so a change to the shared pattern has to be repeated in each one.
    /// </summary>
    public class CIM_ClassIndication
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Untyped passthrough: the getter returns whatever the indexer holds, with no cast, so
        /// callers must check its runtime type before using it.
        /// </summary>
        public object ClassDefinition
        {
            get
            {
                return this.ManagementObject["ClassDefinition"];
            }
            set
            {
                // Stores any object as given. Whether WMI accepts that type is decided by the
                // library, not checked here.
                this.ManagementObject["ClassDefinition"] = value;
            }
        }
        public string[] CorrelatedIndications
        {
            get
            {
                return this.ManagementObject["CorrelatedIndications"] as string[];
            }
            set
            {
                this.ManagementObject["CorrelatedIndications"] = value;
            }
        }
        public string IndicationFilterName
        {
            get
            {
                return this.ManagementObject["IndicationFilterName"] as string;
            }
            set
            {
                this.ManagementObject["IndicationFilterName"] = value;
            }
        }
        public string IndicationIdentifier
        {
            get
            {
                return this.ManagementObject["IndicationIdentifier"] as string;
            }
            set
            {
                this.ManagementObject["IndicationIdentifier"] = value;
            }
        }
        /// <summary>
        /// Same DMTF conversion as in CIM_Indication: null stays null, and a string is parsed by
        /// ManagementDateTimeConverter.
        /// </summary>
        public System.Nullable<System.DateTime> IndicationTime
        {
            get
            {
                if ((this.ManagementObject["IndicationTime"] != null))
                {
                    return System.Management.ManagementDateTimeConverter.ToDateTime(this.ManagementObject["IndicationTime"] as string);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // Null clears the property; otherwise the DateTime is written as a DMTF string.
                this.ManagementObject["IndicationTime"] = value.HasValue ? System.Management.ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }
        public string OtherSeverity
        {
            get
            {
                return this.ManagementObject["OtherSeverity"] as string;
            }
            set
            {
                this.ManagementObject["OtherSeverity"] = value;
            }
        }
        public System.Nullable<System.UInt16> PerceivedSeverity
        {
            get
            {
                return this.ManagementObject["PerceivedSeverity"] as System.Nullable<System.UInt16>;
            }
            set
            {
                this.ManagementObject["PerceivedSeverity"] = value;
            }
        }
        public string SequenceContext
        {
            get
            {
                return this.ManagementObject["SequenceContext"] as string;
            }
            set
            {
                this.ManagementObject["SequenceContext"] = value;
            }
        }
        public System.Nullable<long> SequenceNumber
        {
            get
            {
                return this.ManagementObject["SequenceNumber"] as System.Nullable<long>;
            }
            set
            {
                this.ManagementObject["SequenceNumber"] = value;
            }
        }
        public CIM_ClassIndication(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// Identical to CIM_Indication.GetInstances except that the class name in the select is
        /// CIM_ClassIndication.
        /// </summary>
        public static System.Collections.Generic.IList<CIM_ClassIndication> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var windowManagementObjectCollection = new System.Collections.Generic.List<CIM_ClassIndication>();

            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
            scope.Connect();

            var queryString = "select * from CIM_ClassIndication";
            if (!(string.IsNullOrEmpty(filter)))
            {
                // The filter is appended unchanged. For filter "SequenceNumber > 10", the query
                // becomes "select * from CIM_ClassIndication where SequenceNumber > 10".
                queryString = $"{queryString} where {filter}";
            }


            var query = new System.Management.ObjectQuery(queryString.ToString());

            using (var searcher = new System.Management.ManagementObjectSearcher(scope, query))
            {
                // Minutes, as in the other GetInstances methods: the default 20 becomes a
                // 20-minute search timeout.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using (var results = searcher.Get())
                {
                    foreach (System.Management.ManagementObject meBaseObj in results)
                    {
                        windowManagementObjectCollection.Add(new MelvoTro.root.cimv2.Security.MicrosoftVolumeEncryption.CIM_ClassIndication(meBaseObj));
                    }
                }
            }

            return windowManagementObjectCollection;
        }
    }
    /// <summary>
    /// Same member set as CIM_ClassIndication. Only the class name in the query and the wrapper
    /// type differ.
    /// </summary>
    public class CIM_ClassDeletion
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        public object ClassDefinition
        {
            get
            {
                // Returns the raw stored object, or null when the key holds no value. No type
                // check is made.
                return this.ManagementObject["ClassDefinition"];
            }
            set
            {
                this.ManagementObject["ClassDefinition"] = value;
            }
        }
        public string[] CorrelatedIndications
        {
            get
            {
                return this.ManagementObject["CorrelatedIndications"] as string[];
            }
            set
            {
                this.ManagementObject["CorrelatedIndications"] = value;
            }
        }
        public string IndicationFilterName
        {
            get
            {
                return this.ManagementObject["IndicationFilterName"] as string;
            }
            set
            {
                this.ManagementObject["IndicationFilterName"] = value;
            }
        }
        public string IndicationIdentifier
        {
            get
            {
                return this.ManagementObject["IndicationIdentifier"] as string;
            }
            set
            {
                this.ManagementObject["IndicationIdentifier"] = value;
            }
        }
        public System.Nullable<System.DateTime> IndicationTime
        {
            get
            {
                // Checks for null before converting, so an absent time reads as null instead of
                // reaching the parser.
                if ((this.ManagementObject["IndicationTime"] != null))
                {
                    return System.Management.ManagementDateTimeConverter.ToDateTime(this.ManagementObject["IndicationTime"] as string);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.ManagementObject["IndicationTime"] = value.HasValue ? System.Management.ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }
        public string OtherSeverity
        {
            get
            {
                return this.ManagementObject["OtherSeverity"] as string;
            }
            set
            {
                this.ManagementObject["OtherSeverity"] = value;
            }
        }
        public System.Nullable<System.UInt16> PerceivedSeverity
        {
            get
            {
                return this.ManagementObject["PerceivedSeverity"] as System.Nullable<System.UInt16>;
            }
            set
            {
                this.ManagementObject["PerceivedSeverity"] = value;
            }
        }
        public string SequenceContext
        {
            get
            {
                return this.ManagementObject["SequenceContext"] as string;
            }
            set
            {
                this.ManagementObject["SequenceContext"] = value;
            }
        }
        public System.Nullable<long> SequenceNumber
        {
            get
            {
                return this.ManagementObject["SequenceNumber"] as System.Nullable<long>;
            }
            set
            {
                this.ManagementObject["SequenceNumber"] = value;
            }
        }
        public CIM_ClassDeletion(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// Queries CIM_ClassDeletion in the same namespace with the same connect, filter and
        /// timeout steps, and returns an empty list when nothing matches.
        /// </summary>
        public static System.Collections.Generic.IList<CIM_ClassDeletion> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var windowManagementObjectCollection = new System.Collections.Generic.List<CIM_ClassDeletion>();

            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
            scope.Connect();

            var queryString = "select * from CIM_ClassDeletion";
            if (!(string.IsNullOrEmpty(filter)))
            {
                queryString = $"{queryString} where {filter}";
            }


            var query = new System.Management.ObjectQuery(queryString.ToString());

            using (var searcher = new System.Management.ManagementObjectSearcher(scope, query))
            {
                // The searcher timeout is set from connectTimeout in minutes before Get runs, so
                // it covers the query below.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using (var results = searcher.Get())
                {
                    foreach (System.Management.ManagementObject meBaseObj in results)
                    {
                        // Wraps each result as CIM_ClassDeletion in enumeration order.
                        windowManagementObjectCollection.Add(new MelvoTro.root.cimv2.Security.MicrosoftVolumeEncryption.CIM_ClassDeletion(meBaseObj));
                    }
                }
            }

            return windowManagementObjectCollection;
        }
    }
    /// <summary>
    /// Same member set and query flow as CIM_ClassDeletion, differing only in the class name used
    /// in the select and in the wrapper type.
    /// </summary>
    public class CIM_ClassCreation
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        public object ClassDefinition
        {
            get
            {
                return this.ManagementObject["ClassDefinition"];
            }
            set
            {
                this.ManagementObject["ClassDefinition"] = value;
            }
        }
        public string[] CorrelatedIndications
        {
            get
            {
                return this.ManagementObject["CorrelatedIndications"] as string[];
            }
            set
            {
                this.ManagementObject["CorrelatedIndications"] = value;
            }
        }
        public string IndicationFilterName
        {
            get
            {
                return this.ManagementObject["IndicationFilterName"] as string;
            }
            set
            {
                this.ManagementObject["IndicationFilterName"] = value;
            }
        }
        public string IndicationIdentifier
        {
            get
            {
                return this.ManagementObject["IndicationIdentifier"] as string;
            }
            set
            {
                this.ManagementObject["IndicationIdentifier"] = value;
            }
        }
        public System.Nullable<System.DateTime> IndicationTime
        {
            get
            {
                // Same null guard and DMTF parse as the other IndicationTime getters.
                if ((this.ManagementObject["IndicationTime"] != null))
                {
                    return System.Management.ManagementDateTimeConverter.ToDateTime(this.ManagementObject["IndicationTime"] as string);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // Writes a DMTF string for a value and null otherwise, mirroring the getter.
                this.ManagementObject["IndicationTime"] = value.HasValue ? System.Management.ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }
        public string OtherSeverity
        {
            get
            {
                return this.ManagementObject["OtherSeverity"] as string;
            }
            set
            {
                this.ManagementObject["OtherSeverity"] = value;
            }
        }
        public System.Nullable<System.UInt16> PerceivedSeverity
        {
            get
            {
                return this.ManagementObject["PerceivedSeverity"] as System.Nullable<System.UInt16>;
            }
            set
            {
                this.ManagementObject["PerceivedSeverity"] = value;
            }
        }
        public string SequenceContext
        {
            get
            {
                return this.ManagementObject["SequenceContext"] as string;
            }
            set
            {
                this.ManagementObject["SequenceContext"] = value;
            }
        }
        public System.Nullable<long> SequenceNumber
        {
            get
            {
                return this.ManagementObject["SequenceNumber"] as System.Nullable<long>;
            }
            set
            {
                this.ManagementObject["SequenceNumber"] = value;
            }
        }
        public CIM_ClassCreation(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// Last of the GetInstances methods. It connects to the MicrosoftVolumeEncryption
        /// namespace, selects CIM_ClassCreation with the optional raw filter, and wraps each
        /// result.
        /// </summary>
        public static System.Collections.Generic.IList<CIM_ClassCreation> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var windowManagementObjectCollection = new System.Collections.Generic.List<CIM_ClassCreation>();

            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
            scope.Connect();

            var queryString = "select * from CIM_ClassCreation";
            if (!(string.IsNullOrEmpty(filter)))
            {
                queryString = $"{queryString} where {filter}";
            }


            var query = new System.Management.ObjectQuery(queryString.ToString());

            using (var searcher = new System.Management.ManagementObjectSearcher(scope, query))
            {
                // Minutes again: connectTimeout 5 gives a five-minute search timeout.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using (var results = searcher.Get())
                {
                    foreach (System.Management.ManagementObject meBaseObj in results)
                    {
                        // Each ManagementObject becomes one CIM_ClassCreation wrapper that keeps
                        // the object for later property reads.
                        windowManagementObjectCollection.Add(new MelvoTro.root.cimv2.Security.MicrosoftVolumeEncryption.CIM_ClassCreation(meBaseObj));
                    }
                }
            }

            // Returns the filled List, or an empty one when no instances matched.
            return windowManagementObjectCollection;
        }
    }
}
