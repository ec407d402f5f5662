using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// CIM class: Win32_PerfRawData_NETFramework_NETCLRMemory.
    /// <para>The CIM class 'Win32_PerfRawData_NETFramework_NETCLRMemory' represents the Microsoft .NET Framework CLR Memory performance counter set. It provides raw data from performance counters that monitor the .NET Common Language Runtime (CLR) garbage collector.</para>
    /// </summary>
    public class Win32_PerfRawData_NETFramework_NETCLRMemory
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// CIM element: AllocatedBytesPersec.
        /// <para>Rate at which bytes are allocated on the GC heap</para>
        /// </summary>
        public ulong? AllocatedBytesPersec
        {
            get => ManagementObject[ "AllocatedBytesPersec" ] as ulong?;
            set => ManagementObject[ "AllocatedBytesPersec" ] = value;
        }

        /// <summary>
        /// CIM element: Caption.
        /// </summary>
        public string Caption
        {
            get => ManagementObject[ "Caption" ] as string;
            set => ManagementObject[ "Caption" ] = value;
        }

        /// <summary>
        /// CIM element: Description.
        /// </summary>
        public string Description
        {
            get => ManagementObject[ "Description" ] as string;
            set => ManagementObject[ "Description" ] = value;
        }

        /// <summary>
        /// CIM element: FinalizationSurvivors.
        /// <para>Shows the state of the memory for finalization just before GC collection.  The FinalizationSurvivors count consists of the number of objects in the old generation that has at least one reference from the young generation.  When the next collection occurs  the objects from the old generation containing references to the young generation are included in the Gen 1 collection set.  FinalizationSurvivors represents the size of memory, in bytes, that will be promoted during the next Gen 1 collection (old generation).</para>
        /// </summary>
        public ulong? FinalizationSurvivors
        {
            get => ManagementObject[ "FinalizationSurvivors" ] as ulong?;
            set => ManagementObject[ "FinalizationSurvivors" ] = value;
        }

        /// <summary>
        /// CIM element: Frequency_Object.
        /// </summary>
        public ulong? Frequency_Object
        {
            get => ManagementObject[ "Frequency_Object" ] as ulong?;
            set => ManagementObject[ "Frequency_Object" ] = value;
        }

        /// <summary>
        /// CIM element: Frequency_PerfTime.
        /// </summary>
        public ulong? Frequency_PerfTime
        {
            get => ManagementObject[ "Frequency_PerfTime" ] as ulong?;
            set => ManagementObject[ "Frequency_PerfTime" ] = value;
        }

        /// <summary>
        /// CIM element: Frequency_Sys100NS.
        /// </summary>
        public ulong? Frequency_Sys100NS
        {
            get => ManagementObject[ "Frequency_Sys100NS" ] as ulong?;
            set => ManagementObject[ "Frequency_Sys100NS" ] = value;
        }

        /// <summary>
        /// CIM element: Gen0heapsize.
        /// <para>Shows the size of the GEN 0 heap.</para>
        /// </summary>
        public ulong? Gen0heapsize
        {
            get => ManagementObject[ "Gen0heapsize" ] as ulong?;
            set => ManagementObject[ "Gen0heapsize" ] = value;
        }

        /// <summary>
        /// CIM element: Gen0PromotedBytesPerSec.
        /// <para>Rate at which memory is promoted from Gen0 to Gen1 during garbage collections</para>
        /// </summary>
        public ulong? Gen0PromotedBytesPerSec
        {
            get => ManagementObject[ "Gen0PromotedBytesPerSec" ] as ulong?;
            set => ManagementObject[ "Gen0PromotedBytesPerSec" ] = value;
        }

        /// <summary>
        /// CIM element: Gen1heapsize.
        /// <para>Shows the size of the GEN 1 heap.</para>
        /// </summary>
        public ulong? Gen1heapsize
        {
            get => ManagementObject[ "Gen1heapsize" ] as ulong?;
            set => ManagementObject[ "Gen1heapsize" ] = value;
        }

        /// <summary>
        /// CIM element: Gen1PromotedBytesPerSec.
        /// <para>Rate at which memory is promoted from Gen1 to Gen2 during garbage collections</para>
        /// </summary>
        public ulong? Gen1PromotedBytesPerSec
        {
            get => ManagementObject[ "Gen1PromotedBytesPerSec" ] as ulong?;
            set => ManagementObject[ "Gen1PromotedBytesPerSec" ] = value;
        }

        /// <summary>
        /// CIM element: Gen2heapsize.
        /// <para>Shows the size of the GEN 2 heap.</para>
        /// </summary>
        public ulong? Gen2heapsize
        {
            get => ManagementObject[ "Gen2heapsize" ] as ulong?;
            set => ManagementObject[ "Gen2heapsize" ] = value;
        }

        /// <summary>
        /// CIM element: LargeObjectHeapsize.
        /// <para>Reports the size, in bytes, currently allocated for large objects</para>
        /// </summary>
        public ulong? LargeObjectHeapsize
        {
            get => ManagementObject[ "LargeObjectHeapsize" ] as ulong?;
            set => ManagementObject[ "LargeObjectHeapsize" ] = value;
        }

        /// <summary>
        /// CIM element: Name.
        /// </summary>
        public string Name
        {
            get => ManagementObject[ "Name" ] as string;
            set => ManagementObject[ "Name" ] = value;
        }

        /// <summary>
        /// CIM element: NumberBytesinallHeaps.
        /// <para>Sum of four other counters; Gen 0 Heap Size; Gen 1 Heap Size; Gen 2 Heap Size and the Large Object Heap Size.  This counter indicates the current memory allocated in bytes on the GC Heaps.</para>
        /// </summary>
        public ulong? NumberBytesinallHeaps
        {
            get => ManagementObject[ "NumberBytesinallHeaps" ] as ulong?;
            set => ManagementObject[ "NumberBytesinallHeaps" ] = value;
        }

        /// <summary>
        /// CIM element: NumberGCHandles.
        /// <para>Number of GC Handles currently in use.  GC Handles are handles to resources external to the CLR and the managed environment.</para>
        /// </summary>
        public ulong? NumberGCHandles
        {
            get => ManagementObject[ "NumberGCHandles" ] as ulong?;
            set => ManagementObject[ "NumberGCHandles" ] = value;
        }

        /// <summary>
        /// CIM element: NumberGen0Collections.
        /// <para>Displays the monotonically increasing number of times Gen 0 objects are garbage collected since the application started.</para>
        /// </summary>
        public ulong? NumberGen0Collections
        {
            get => ManagementObject[ "NumberGen0Collections" ] as ulong?;
            set => ManagementObject[ "NumberGen0Collections" ] = value;
        }

        /// <summary>
        /// CIM element: NumberGen1Collections.
        /// <para>Displays the monotonically increasing number of times Gen 1 objects are garbage collected since the application started.</para>
        /// </summary>
        public ulong? NumberGen1Collections
        {
            get => ManagementObject[ "NumberGen1Collections" ] as ulong?;
            set => ManagementObject[ "NumberGen1Collections" ] = value;
        }

        /// <summary>
        /// CIM element: NumberGen2Collections.
        /// <para>Displays the monotonically increasing number of times Gen 2 objects are garbage collected since the application started.</para>
        /// </summary>
        public ulong? NumberGen2Collections
        {
            get => ManagementObject[ "NumberGen2Collections" ] as ulong?;
            set => ManagementObject[ "NumberGen2Collections" ] = value;
        }

        /// <summary>
        /// CIM element: NumberInducedGC.
        /// <para>Displays the peak number of times a garbage collection was performed because of an explicit call to GC.Collect</para>
        /// </summary>
        public ulong? NumberInducedGC
        {
            get => ManagementObject[ "NumberInducedGC" ] as ulong?;
            set => ManagementObject[ "NumberInducedGC" ] = value;
        }

        /// <summary>
        /// CIM element: NumberofPinnedObjects.
        /// <para>Number of pinned objects encountered in the last GC</para>
        /// </summary>
        public ulong? NumberofPinnedObjects
        {
            get => ManagementObject[ "NumberofPinnedObjects" ] as ulong?;
            set => ManagementObject[ "NumberofPinnedObjects" ] = value;
        }

        /// <summary>
        /// CIM element: NumberofSinkBlocksinuse.
        /// <para>Displays the current number of synchronization blocks in use.  Synchronization blocks are per-object data structures allocated for storing synchronization information.  They hold weak references to managed objects and must be scanned by the garbage collector.</para>
        /// </summary>
        public ulong? NumberofSinkBlocksinuse
        {
            get => ManagementObject[ "NumberofSinkBlocksinuse" ] as ulong?;
            set => ManagementObject[ "NumberofSinkBlocksinuse" ] = value;
        }

        /// <summary>
        /// CIM element: NumberTotalcommittedBytes.
        /// <para>Amount of virtual memory committed by GC.  The value will be zero if GC has finished sweeping the memory but the OS doesn't decommit.  The JIT compiler may also use this block of memory.  This block of memory cannot be used by malloc.</para>
        /// </summary>
        public ulong? NumberTotalcommittedBytes
        {
            get => ManagementObject[ "NumberTotalcommittedBytes" ] as ulong?;
            set => ManagementObject[ "NumberTotalcommittedBytes" ] = value;
        }

        /// <summary>
        /// CIM element: NumberTotalreservedBytes.
        /// <para>Amount of virtual memory reserved by GC.  This counter impacts virtual bytes.</para>
        /// </summary>
        public ulong? NumberTotalreservedBytes
        {
            get => ManagementObject[ "NumberTotalreservedBytes" ] as ulong?;
            set => ManagementObject[ "NumberTotalreservedBytes" ] = value;
        }

        /// <summary>
        /// CIM element: PercentTimeinGC.
        /// <para>%Time in GC displays the percentage of elapsed time that was spent in performing a garbage collection (GC) since the last garbage collection cycle. This counter is usually an indicator of the work done by the Garbage Collector on behalf of the application to collect and compact memory. This counter is updated only at the end of every GC and the counter value reflects the last observed value; its not an average.</para>
        /// </summary>
        public uint? PercentTimeinGC
        {
            get => ManagementObject[ "PercentTimeinGC" ] as uint?;
            set => ManagementObject[ "PercentTimeinGC" ] = value;
        }

        /// <summary>
        /// CIM element: PercentTimeinGC_Base.
        /// </summary>
        public uint? PercentTimeinGC_Base
        {
            get => ManagementObject[ "PercentTimeinGC_Base" ] as uint?;
            set => ManagementObject[ "PercentTimeinGC_Base" ] = value;
        }

        /// <summary>
        /// CIM element: ProcessID.
        /// </summary>
        public ulong? ProcessID
        {
            get => ManagementObject[ "ProcessID" ] as ulong?;
            set => ManagementObject[ "ProcessID" ] = value;
        }

        /// <summary>
        /// CIM element: PromotedFinalizationMemoryfromGen0.
        /// <para>Memory in Gen 0 that is being promoted because of references from the Finalizable Object Queue. Finalizable Object Queue contains managed objects that have a Finalize method that need to be called before the object can be garbage collected. The memory is promoted because the finalize methods have not been called so the object are not garbage collected.</para>
        /// </summary>
        public ulong? PromotedFinalizationMemoryfromGen0
        {
            get => ManagementObject[ "PromotedFinalizationMemoryfromGen0" ] as ulong?;
            set => ManagementObject[ "PromotedFinalizationMemoryfromGen0" ] = value;
        }

        /// <summary>
        /// CIM element: PromotedMemoryfromGen0.
        /// <para>Peak bytes promoted from Gen 0 (the youngest generation) to Gen 1 at the last GC for reasons not due to finalization</para>
        /// </summary>
        public ulong? PromotedMemoryfromGen0
        {
            get => ManagementObject[ "PromotedMemoryfromGen0" ] as ulong?;
            set => ManagementObject[ "PromotedMemoryfromGen0" ] = value;
        }

        /// <summary>
        /// CIM element: PromotedMemoryfromGen1.
        /// <para>Peak amount of memory promoted from Gen 1 to Gen 2 (the oldest) because of reasons other than finalization.</para>
        /// </summary>
        public ulong? PromotedMemoryfromGen1
        {
            get => ManagementObject[ "PromotedMemoryfromGen1" ] as ulong?;
            set => ManagementObject[ "PromotedMemoryfromGen1" ] = value;
        }

        /// <summary>
        /// CIM element: Timestamp_Object.
        /// </summary>
        public ulong? Timestamp_Object
        {
            get => ManagementObject[ "Timestamp_Object" ] as ulong?;
            set => ManagementObject[ "Timestamp_Object" ] = value;
        }

        /// <summary>
        /// CIM element: Timestamp_PerfTime.
        /// </summary>
        public ulong? Timestamp_PerfTime
        {
            get => ManagementObject[ "Timestamp_PerfTime" ] as ulong?;
            set => ManagementObject[ "Timestamp_PerfTime" ] = value;
        }

        /// <summary>
        /// CIM element: Timestamp_Sys100NS.
        /// </summary>
        public ulong? Timestamp_Sys100NS
        {
            get => ManagementObject[ "Timestamp_Sys100NS" ] as ulong?;
            set => ManagementObject[ "Timestamp_Sys100NS" ] = value;
        }

        /// <summary>
        /// Creates a new <see cref="Win32_PerfRawData_NETFramework_NETCLRMemory"/> instance used for wrapping the Win32_PerfRawData_NETFramework_NETCLRMemory CIM class.
        /// </summary>
        /// <param name="obj">The <see cref="ManagementObject"/> instance to wrap.</param>
        public Win32_PerfRawData_NETFramework_NETCLRMemory( ManagementObject obj )
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns all the available <see cref="Win32_PerfRawData_NETFramework_NETCLRMemory"/> CIM class instances on the local or a remote computer.
        /// </summary>
        /// <param name="computerName">
        /// <para>The target computer name to connect to.</para>
        /// <para>Specify . or leave empty to connect to the local computer.</para>
        /// </param>
        /// <param name="filter">Additional filter to limit the instances returned.</param>
        /// <param name="connectTimeout">The timeout in minutes to use for the query.</param>
        /// <returns>A generic list of <see cref="Win32_PerfRawData_NETFramework_NETCLRMemory"/> CIM instances.</returns>
        [SuppressMessage( "Microsoft.Design", "CA1062:Validate arguments of public methods" )]
        [SuppressMessage( "Microsoft.Reliability", "CA2000:Dispose objects before losing scope" )]
        public static IList<Win32_PerfRawData_NETFramework_NETCLRMemory> GetInstances( string computerName = ".", string filter = "", int connectTimeout = 20 )
        {
            var result = new List<Win32_PerfRawData_NETFramework_NETCLRMemory>();

            var scope = new ManagementScope( $@"\\{computerName}\root\cimv2" );
            scope.Connect();

            var queryString = "select * from Win32_PerfRawData_NETFramework_NETCLRMemory";
            if ( !string.IsNullOrEmpty( filter ) )
                queryString += $" where {filter}";
            var wmiQuery = new ObjectQuery( queryString );

            var searcher = new ManagementObjectSearcher( scope, wmiQuery );
            searcher.Options.Timeout = new TimeSpan( 0, connectTimeout, 0 );

            foreach ( ManagementObject wmiObj in searcher.Get() )
            {
                result.Add( new Win32_PerfRawData_NETFramework_NETCLRMemory( wmiObj ) );
            }

            return result;
        }
    }
}
