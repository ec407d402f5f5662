/*
 * Wraps instances of the WMI class Win32_PerfFormattedData_WSearchIdxPi_SearchIndexer from the
 * root\cimv2 namespace and exposes each of its properties as a typed C# property. GetInstances
 * connects to a local or remote computer and runs a WQL select with an optional where clause. It
 * wraps every returned ManagementObject in a new instance of the class. Each property reads and
 * writes through the one ManagementObject held by its instance, so no property keeps its own copy
 * of a value. A wrapper needs a non-null ManagementObject before any property is used.
 */
using System;
using System.Collections.Generic;
using System.Management; 

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// A typed view over one WMI object with no caching or validation of its own. Each getter looks
    /// the value up in the underlying property bag on every call, and each setter changes only that
    /// bag.
    /// </summary>
    public class Win32_PerfFormattedData_WSearchIdxPi_SearchIndexer
    {
        /// <summary>
        /// The backing WMI instance shared by every property below. It is public and settable, so
        /// swapping it makes all properties reflect the new object at once. Leaving it null makes
        /// any property access throw NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// Counter properties like this one are nullable because the getter uses an as-cast. When
        /// the WMI value is null, or is boxed as a type other than UInt32, the result is null
        /// instead of an exception.
        /// </summary>
        public UInt32? ActiveConnections
        {
            get
            {
                // The as-cast unboxes only an exact boxed uint. A value boxed as a ulong or an int
                // would come back as null, so the declared C# type has to match the type WMI
                // reports for the property.
                return ManagementObject["ActiveConnections"] as UInt32?;
            }
            set
            {
                // Assigning updates only the local ManagementObject. Nothing in this class calls
                // Put, so the new value is not sent back to WMI. Assigning null stores a null
                // value rather than removing the property.
                this.ManagementObject["ActiveConnections"] = value;
            }
        }
        
        /// <summary>
        /// String properties use the same as-cast pattern, so a null WMI value reads as null, not
        /// as an empty string.
        /// </summary>
        public String Caption
        {
            get
            {
                return ManagementObject["Caption"] as String;
            }
            set
            {
                this.ManagementObject["Caption"] = value;
            }
        }
        
        public UInt32? CleanWidSets
        {
            get
            {
                return ManagementObject["CleanWidSets"] as UInt32?;
            }
            set
            {
                this.ManagementObject["CleanWidSets"] = value;
            }
        }
        
        public String Description
        {
            get
            {
                return ManagementObject["Description"] as String;
            }
            set
            {
                this.ManagementObject["Description"] = value;
            }
        }
        
        public UInt32? DirtyWidSets
        {
            get
            {
                return ManagementObject["DirtyWidSets"] as UInt32?;
            }
            set
            {
                this.ManagementObject["DirtyWidSets"] = value;
            }
        }
        
        /// <summary>
        /// Values come from the object as it was retrieved. Reading this property twice gives the
        /// same number unless the ManagementObject is refreshed or replaced, so fresh counts need a
        /// new GetInstances call.
        /// </summary>
        public UInt32? DocumentsFiltered
        {
            get
            {
                return ManagementObject["DocumentsFiltered"] as UInt32?;
            }
            set
            {
                this.ManagementObject["DocumentsFiltered"] = value;
            }
        }
        
        /// <summary>
        /// The frequency and timestamp properties are declared UInt64? rather than UInt32?, so
        /// their as-cast succeeds only for a boxed ulong. Declaring them as UInt32? would make them
        /// read as null whenever WMI supplies the value as a 64-bit integer.
        /// </summary>
        public UInt64? Frequency_Object
        {
            get
            {
                return ManagementObject["Frequency_Object"] as UInt64?;
            }
            set
            {
                this.ManagementObject["Frequency_Object"] = value;
            }
        }
        
        public UInt64? Frequency_PerfTime
        {
            get
            {
                return ManagementObject["Frequency_PerfTime"] as UInt64?;
            }
            set
            {
                this.ManagementObject["Frequency_PerfTime"] = value;
            }
        }
        
        public UInt64? Frequency_Sys100NS
        {
            get
            {
                return ManagementObject["Frequency_Sys100NS"] as UInt64?;
            }
            set
            {
                this.ManagementObject["Frequency_Sys100NS"] = value;
            }
        }
        
        /// <summary>
        /// Like every counter here, this is returned exactly as stored in the object, with no unit
        /// conversion or scaling applied by the class.
        /// </summary>
        public UInt32? IndexSize
        {
            get
            {
                return ManagementObject["IndexSize"] as UInt32?;
            }
            set
            {
                this.ManagementObject["IndexSize"] = value;
            }
        }
        
        /// <summary>
        /// The L0 group uses its own key names (IndexesWordlists, MergeFlushCount,
        /// MergeFlushSpeedAverage, MergeFlushSpeedLast, MergesflushesNow) instead of the four-name
        /// pattern that levels L1 to L8 share. Code that loops over levels by building key strings
        /// cannot treat L0 the same way.
        /// </summary>
        public UInt32? L0IndexesWordlists
        {
            get
            {
                return ManagementObject["L0IndexesWordlists"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L0IndexesWordlists"] = value;
            }
        }
        
        public UInt32? L0MergeFlushCount
        {
            get
            {
                return ManagementObject["L0MergeFlushCount"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L0MergeFlushCount"] = value;
            }
        }
        
        public UInt32? L0MergeFlushSpeedAverage
        {
            get
            {
                return ManagementObject["L0MergeFlushSpeedAverage"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L0MergeFlushSpeedAverage"] = value;
            }
        }
        
        public UInt32? L0MergeFlushSpeedLast
        {
            get
            {
                return ManagementObject["L0MergeFlushSpeedLast"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L0MergeFlushSpeedLast"] = value;
            }
        }
        
        /// <summary>
        /// The key keeps its mixed casing exactly as written. The string index is the only link to
        /// the WMI property, so renaming the C# property is harmless, but editing the string
        /// changes which value is looked up.
        /// </summary>
        public UInt32? L0MergesflushesNow
        {
            get
            {
                return ManagementObject["L0MergesflushesNow"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L0MergesflushesNow"] = value;
            }
        }
        
        /// <summary>
        /// Levels L1 through L8 each repeat the same four keys: MergeCount, MergesNow,
        /// MergeSpeedaverage and MergeSpeedlast, differing only in the level digit. Adding or
        /// renaming a level means keeping all four string keys in step with their property names.
        /// </summary>
        public UInt32? L1MergeCount
        {
            get
            {
                return ManagementObject["L1MergeCount"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L1MergeCount"] = value;
            }
        }
        
        public UInt32? L1MergesNow
        {
            get
            {
                return ManagementObject["L1MergesNow"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L1MergesNow"] = value;
            }
        }
        
        /// <summary>
        /// Here "average" and "last" are lower case, unlike the "Average" and "Last" in the L0
        /// keys. Each key is copied as it stands, so any normalising edit has to be checked against
        /// the WMI class.
        /// </summary>
        public UInt32? L1MergeSpeedaverage
        {
            get
            {
                return ManagementObject["L1MergeSpeedaverage"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L1MergeSpeedaverage"] = value;
            }
        }
        
        public UInt32? L1MergeSpeedlast
        {
            get
            {
                return ManagementObject["L1MergeSpeedlast"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L1MergeSpeedlast"] = value;
            }
        }
        
        public UInt32? L2MergeCount
        {
            get
            {
                return ManagementObject["L2MergeCount"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L2MergeCount"] = value;
            }
        }
        
        public UInt32? L2MergesNow
        {
            get
            {
                return ManagementObject["L2MergesNow"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L2MergesNow"] = value;
            }
        }
        
        public UInt32? L2MergeSpeedaverage
        {
            get
            {
                return ManagementObject["L2MergeSpeedaverage"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L2MergeSpeedaverage"] = value;
            }
        }
        
        public UInt32? L2MergeSpeedlast
        {
            get
            {
                return ManagementObject["L2MergeSpeedlast"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L2MergeSpeedlast"] = value;
            }
        }
        
        public UInt32? L3MergeCount
        {
            get
            {
                return ManagementObject["L3MergeCount"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L3MergeCount"] = value;
            }
        }
        
        public UInt32? L3MergesNow
        {
            get
            {
                return ManagementObject["L3MergesNow"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L3MergesNow"] = value;
            }
        }
        
        public UInt32? L3MergeSpeedaverage
        {
            get
            {
                return ManagementObject["L3MergeSpeedaverage"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L3MergeSpeedaverage"] = value;
            }
        }
        
        public UInt32? L3MergeSpeedlast
        {
            get
            {
                return ManagementObject["L3MergeSpeedlast"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L3MergeSpeedlast"] = value;
            }
        }
        
        public UInt32? L4MergeCount
        {
            get
            {
                return ManagementObject["L4MergeCount"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L4MergeCount"] = value;
            }
        }
        
        public UInt32? L4MergesNow
        {
            get
            {
                return ManagementObject["L4MergesNow"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L4MergesNow"] = value;
            }
        }
        
        public UInt32? L4MergeSpeedaverage
        {
            get
            {
                return ManagementObject["L4MergeSpeedaverage"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L4MergeSpeedaverage"] = value;
            }
        }
        
        public UInt32? L4MergeSpeedlast
        {
            get
            {
                return ManagementObject["L4MergeSpeedlast"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L4MergeSpeedlast"] = value;
            }
        }
        
        public UInt32? L5MergeCount
        {
            get
            {
                return ManagementObject["L5MergeCount"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L5MergeCount"] = value;
            }
        }
        
        public UInt32? L5MergesNow
        {
            get
            {
                return ManagementObject["L5MergesNow"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L5MergesNow"] = value;
            }
        }
        
        public UInt32? L5MergeSpeedaverage
        {
            get
            {
                return ManagementObject["L5MergeSpeedaverage"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L5MergeSpeedaverage"] = value;
            }
        }
        
        public UInt32? L5MergeSpeedlast
        {
            get
            {
                return ManagementObject["L5MergeSpeedlast"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L5MergeSpeedlast"] = value;
            }
        }
        
        public UInt32? L6MergeCount
        {
            get
            {
                return ManagementObject["L6MergeCount"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L6MergeCount"] = value;
            }
        }
        
        public UInt32? L6MergesNow
        {
            get
            {
                return ManagementObject["L6MergesNow"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L6MergesNow"] = value;
            }
        }
        
        public UInt32? L6MergeSpeedaverage
        {
            get
            {
                return ManagementObject["L6MergeSpeedaverage"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L6MergeSpeedaverage"] = value;
            }
        }
        
        public UInt32? L6MergeSpeedlast
        {
            get
            {
                return ManagementObject["L6MergeSpeedlast"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L6MergeSpeedlast"] = value;
            }
        }
        
        public UInt32? L7MergeCount
        {
            get
            {
                return ManagementObject["L7MergeCount"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L7MergeCount"] = value;
            }
        }
        
        public UInt32? L7MergesNow
        {
            get
            {
                return ManagementObject["L7MergesNow"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L7MergesNow"] = value;
            }
        }
        
        public UInt32? L7MergeSpeedaverage
        {
            get
            {
                return ManagementObject["L7MergeSpeedaverage"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L7MergeSpeedaverage"] = value;
            }
        }
        
        public UInt32? L7MergeSpeedlast
        {
            get
            {
                return ManagementObject["L7MergeSpeedlast"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L7MergeSpeedlast"] = value;
            }
        }
        
        /// <summary>
        /// L8 is the last level group in this class. A level beyond it would need four new
        /// properties following the same key pattern.
        /// </summary>
        public UInt32? L8MergeCount
        {
            get
            {
                return ManagementObject["L8MergeCount"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L8MergeCount"] = value;
            }
        }
        
        public UInt32? L8MergesNow
        {
            get
            {
                return ManagementObject["L8MergesNow"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L8MergesNow"] = value;
            }
        }
        
        public UInt32? L8MergeSpeedaverage
        {
            get
            {
                return ManagementObject["L8MergeSpeedaverage"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L8MergeSpeedaverage"] = value;
            }
        }
        
        public UInt32? L8MergeSpeedlast
        {
            get
            {
                return ManagementObject["L8MergeSpeedlast"] as UInt32?;
            }
            set
            {
                this.ManagementObject["L8MergeSpeedlast"] = value;
            }
        }
        
        /// <summary>
        /// The four Master keys form their own group and are read independently. No property in the
        /// class combines them with the per-level counters.
        /// </summary>
        public UInt32? MasterIndexLevel
        {
            get
            {
                return ManagementObject["MasterIndexLevel"] as UInt32?;
            }
            set
            {
                this.ManagementObject["MasterIndexLevel"] = value;
            }
        }
        
        public UInt32? MasterMergeProgress
        {
            get
            {
                return ManagementObject["MasterMergeProgress"] as UInt32?;
            }
            set
            {
                this.ManagementObject["MasterMergeProgress"] = value;
            }
        }
        
        public UInt32? MasterMergesNow
        {
            get
            {
                return ManagementObject["MasterMergesNow"] as UInt32?;
            }
            set
            {
                this.ManagementObject["MasterMergesNow"] = value;
            }
        }
        
        public UInt32? MasterMergestoDate
        {
            get
            {
                return ManagementObject["MasterMergestoDate"] as UInt32?;
            }
            set
            {
                this.ManagementObject["MasterMergestoDate"] = value;
            }
        }
        
        /// <summary>
        /// Name is a plain string property. It can be matched in a GetInstances filter, for example
        /// a where clause of the form Name = 'x', to pick out one instance.
        /// </summary>
        public String Name
        {
            get
            {
                return ManagementObject["Name"] as String;
            }
            set
            {
                this.ManagementObject["Name"] = value;
            }
        }
        
        /// <summary>
        /// The unsuffixed PersistentIndexes key is separate from PersistentIndexesL1 to L8. The
        /// class does not sum the per-level values, so any total or comparison is left to the
        /// caller.
        /// </summary>
        public UInt32? PersistentIndexes
        {
            get
            {
                return ManagementObject["PersistentIndexes"] as UInt32?;
            }
            set
            {
                this.ManagementObject["PersistentIndexes"] = value;
            }
        }
        
        public UInt32? PersistentIndexesL1
        {
            get
            {
                return ManagementObject["PersistentIndexesL1"] as UInt32?;
            }
            set
            {
                this.ManagementObject["PersistentIndexesL1"] = value;
            }
        }
        
        public UInt32? PersistentIndexesL2
        {
            get
            {
                return ManagementObject["PersistentIndexesL2"] as UInt32?;
            }
            set
            {
                this.ManagementObject["PersistentIndexesL2"] = value;
            }
        }
        
        public UInt32? PersistentIndexesL3
        {
            get
            {
                return ManagementObject["PersistentIndexesL3"] as UInt32?;
            }
            set
            {
                this.ManagementObject["PersistentIndexesL3"] = value;
            }
        }
        
        public UInt32? PersistentIndexesL4
        {
            get
            {
                return ManagementObject["PersistentIndexesL4"] as UInt32?;
            }
            set
            {
                this.ManagementObject["PersistentIndexesL4"] = value;
            }
        }
        
        public UInt32? PersistentIndexesL5
        {
            get
            {
                return ManagementObject["PersistentIndexesL5"] as UInt32?;
            }
            set
            {
                this.ManagementObject["PersistentIndexesL5"] = value;
            }
        }
        
        public UInt32? PersistentIndexesL6
        {
            get
            {
                return ManagementObject["PersistentIndexesL6"] as UInt32?;
            }
            set
            {
                this.ManagementObject["PersistentIndexesL6"] = value;
            }
        }
        
        public UInt32? PersistentIndexesL7
        {
            get
            {
                return ManagementObject["PersistentIndexesL7"] as UInt32?;
            }
            set
            {
                this.ManagementObject["PersistentIndexesL7"] = value;
            }
        }
        
        public UInt32? PersistentIndexesL8
        {
            get
            {
                return ManagementObject["PersistentIndexesL8"] as UInt32?;
            }
            set
            {
                this.ManagementObject["PersistentIndexesL8"] = value;
            }
        }
        
        /// <summary>
        /// Queries, QueriesFailed and QueriesSucceeded are three independent lookups on the same
        /// object. The class enforces no relation among them.
        /// </summary>
        public UInt32? Queries
        {
            get
            {
                return ManagementObject["Queries"] as UInt32?;
            }
            set
            {
                this.ManagementObject["Queries"] = value;
            }
        }
        
        public UInt32? QueriesFailed
        {
            get
            {
                return ManagementObject["QueriesFailed"] as UInt32?;
            }
            set
            {
                this.ManagementObject["QueriesFailed"] = value;
            }
        }
        
        public UInt32? QueriesSucceeded
        {
            get
            {
                return ManagementObject["QueriesSucceeded"] as UInt32?;
            }
            set
            {
                this.ManagementObject["QueriesSucceeded"] = value;
            }
        }
        
        /// <summary>
        /// ShadowMergeLevels and ShadowMergeLevelsThreshold are read separately, and no comparison
        /// between them happens here.
        /// </summary>
        public UInt32? ShadowMergeLevels
        {
            get
            {
                return ManagementObject["ShadowMergeLevels"] as UInt32?;
            }
            set
            {
                this.ManagementObject["ShadowMergeLevels"] = value;
            }
        }
        
        public UInt32? ShadowMergeLevelsThreshold
        {
            get
            {
                return ManagementObject["ShadowMergeLevelsThreshold"] as UInt32?;
            }
            set
            {
                this.ManagementObject["ShadowMergeLevelsThreshold"] = value;
            }
        }
        
        /// <summary>
        /// The timestamps share the UInt64? typing of the frequency properties, so a caller working
        /// out rates pairs them from the same wrapper to keep both values from one retrieval.
        /// </summary>
        public UInt64? Timestamp_Object
        {
            get
            {
                return ManagementObject["Timestamp_Object"] as UInt64?;
            }
            set
            {
                this.ManagementObject["Timestamp_Object"] = value;
            }
        }
        
        public UInt64? Timestamp_PerfTime
        {
            get
            {
                return ManagementObject["Timestamp_PerfTime"] as UInt64?;
            }
            set
            {
                this.ManagementObject["Timestamp_PerfTime"] = value;
            }
        }
        
        public UInt64? Timestamp_Sys100NS
        {
            get
            {
                return ManagementObject["Timestamp_Sys100NS"] as UInt64?;
            }
            set
            {
                this.ManagementObject["Timestamp_Sys100NS"] = value;
            }
        }
        
        public UInt32? UniqueKeys
        {
            get
            {
                return ManagementObject["UniqueKeys"] as UInt32?;
            }
            set
            {
                this.ManagementObject["UniqueKeys"] = value;
            }
        }
        
        public UInt32? WorkItemsCreated
        {
            get
            {
                return ManagementObject["WorkItemsCreated"] as UInt32?;
            }
            set
            {
                this.ManagementObject["WorkItemsCreated"] = value;
            }
        }
        
        public UInt32? WorkItemsDeleted
        {
            get
            {
                return ManagementObject["WorkItemsDeleted"] as UInt32?;
            }
            set
            {
                this.ManagementObject["WorkItemsDeleted"] = value;
            }
        }
        
        /// <summary>
        /// Stores the object as given, without a null check. Passing null only fails later, on the
        /// first property access.
        /// </summary>
        public Win32_PerfFormattedData_WSearchIdxPi_SearchIndexer(ManagementObject obj)
        {
            ManagementObject = obj; 
        }
        
        /// <summary>
        /// Return a collection of instances of the Win32_PerfFormattedData_WSearchIdxPi_SearchIndexer WMI class.
        /// </summary>
        /// <param name="computerName">Targeted computer. By default, it is the local computer (localhost, or .).</param>
        /// <param name="filter">Filter is used to restrict the result list. It has to be written in WQL.</param>
        /// <param name="connectTimeout">The time-out to  wait to connect to the computer, in seconds. By default, it is 20s.</param>
        public static IList<Win32_PerfFormattedData_WSearchIdxPi_SearchIndexer> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Collected eagerly into a List, so the caller gets a fully populated list. It is
            // empty when the query matches no instances.
            var result = new List<Win32_PerfFormattedData_WSearchIdxPi_SearchIndexer>();
            
            // Builds the namespace path from the computer name. The default "." gives
            // \\.\root\cimv2 for the local machine, and "server1" would give \\server1\root\cimv2.
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connecting explicitly makes an unreachable host or a denied connection throw here,
            // before any query is built or run.
            scope.Connect();
            var queryString = $"select * from Win32_PerfFormattedData_WSearchIdxPi_SearchIndexer";
            // A null or empty filter leaves the query unrestricted. Otherwise the filter is
            // appended verbatim after "where", so it must be a valid WQL condition. For example,
            // Name = 'x' yields "select * from Win32_PerfFormattedData_WSearchIdxPi_SearchIndexer
            // where Name = 'x'".
            if (!string.IsNullOrEmpty(filter)) queryString += $" where {filter}";
            
            ObjectQuery query = new ObjectQuery(queryString);
            // The searcher and the collection are disposed by their using blocks once the loop
            // ends. The wrappers keep their own references to each ManagementObject.
            using (ManagementObjectSearcher moSearcher = new ManagementObjectSearcher(scope, query))
            {
                // The seconds value becomes the searcher's timeout, so the default 20 gives a
                // TimeSpan of 00:00:20. It is set on the searcher's options, after scope.Connect
                // has already run.
                moSearcher.Options.Timeout = new TimeSpan(0, 0, connectTimeout);
                
                // Get runs the query. With no timeout error, every matching instance is enumerated
                // in the loop below.
                using (ManagementObjectCollection moCollection = moSearcher.Get())
                {
                    // Each result gets its own wrapper, so changing one wrapper's properties never
                    // touches another's object.
                    foreach (ManagementObject mo in moCollection) result.Add(new Win32_PerfFormattedData_WSearchIdxPi_SearchIndexer(mo));
                }
            }
            
            // Returned as IList, so callers can index, count and add to the result. The backing
            // List is not shared with anything else.
            return result;
        }
    }
}
