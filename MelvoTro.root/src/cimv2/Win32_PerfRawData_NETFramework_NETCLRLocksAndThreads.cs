using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// CIM class: Win32_PerfRawData_NETFramework_NETCLRLocksAndThreads.
    /// <para>The CIM class 'Win32_PerfRawData_NETFramework_NETCLRLocksAndThreads' represents the Microsoft .NET Framework CLR Locks And Threads performance counter set. It provides raw data from performance counters that monitor .NET locks and threads.  For example, use this class to monitor Microsoft .NET Framework CLR Locks And Threads.</para>
    /// </summary>
    public class Win32_PerfRawData_NETFramework_NETCLRLocksAndThreads
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// CIM element: Caption.
        /// </summary>
        public string Caption
        {
            get => ManagementObject[ "Caption" ] as string;
            set => ManagementObject[ "Caption" ] = value;
        }

        /// <summary>
        /// CIM element: ContentionRatePersec.
        /// <para>Number of times per second that threads tried to acquire a managed lock unsuccessfully</para>
        /// </summary>
        public uint? ContentionRatePersec
        {
            get => ManagementObject[ "ContentionRatePersec" ] as uint?;
            set => ManagementObject[ "ContentionRatePersec" ] = value;
        }

        /// <summary>
        /// CIM element: CurrentQueueLength.
        /// <para>Total number of threads currently waiting to acquire some managed lock in the application</para>
        /// </summary>
        public uint? CurrentQueueLength
        {
            get => ManagementObject[ "CurrentQueueLength" ] as uint?;
            set => ManagementObject[ "CurrentQueueLength" ] = value;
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
        /// CIM element: Name.
        /// </summary>
        public string Name
        {
            get => ManagementObject[ "Name" ] as string;
            set => ManagementObject[ "Name" ] = value;
        }

        /// <summary>
        /// CIM element: NumberofcurrentlogicalThreads.
        /// <para>Number of current .NET thread objects in the application</para>
        /// </summary>
        public uint? NumberofcurrentlogicalThreads
        {
            get => ManagementObject[ "NumberofcurrentlogicalThreads" ] as uint?;
            set => ManagementObject[ "NumberofcurrentlogicalThreads" ] = value;
        }

        /// <summary>
        /// CIM element: NumberofcurrentphysicalThreads.
        /// <para>Number of native operating system threads created and owned by the CLR to act as underlying threads for .NET thread objects</para>
        /// </summary>
        public uint? NumberofcurrentphysicalThreads
        {
            get => ManagementObject[ "NumberofcurrentphysicalThreads" ] as uint?;
            set => ManagementObject[ "NumberofcurrentphysicalThreads" ] = value;
        }

        /// <summary>
        /// CIM element: Numberofcurrentrecognizedthreads.
        /// </summary>
        public uint? Numberofcurrentrecognizedthreads
        {
            get => ManagementObject[ "Numberofcurrentrecognizedthreads" ] as uint?;
            set => ManagementObject[ "Numberofcurrentrecognizedthreads" ] = value;
        }

        /// <summary>
        /// CIM element: Numberoftotalrecognizedthreads.
        /// </summary>
        public uint? Numberoftotalrecognizedthreads
        {
            get => ManagementObject[ "Numberoftotalrecognizedthreads" ] as uint?;
            set => ManagementObject[ "Numberoftotalrecognizedthreads" ] = value;
        }

        /// <summary>
        /// CIM element: QueueLengthPeak.
        /// <para>Total number of threads that waited to acquire some managed lock since the start of the application</para>
        /// </summary>
        public uint? QueueLengthPeak
        {
            get => ManagementObject[ "QueueLengthPeak" ] as uint?;
            set => ManagementObject[ "QueueLengthPeak" ] = value;
        }

        /// <summary>
        /// CIM element: QueueLengthPersec.
        /// <para>Rate at which threads in the runtime attempt to acquire a managed lock unsuccessfully</para>
        /// </summary>
        public uint? QueueLengthPersec
        {
            get => ManagementObject[ "QueueLengthPersec" ] as uint?;
            set => ManagementObject[ "QueueLengthPersec" ] = value;
        }

        /// <summary>
        /// CIM element: rateofrecognizedthreadsPersec.
        /// </summary>
        public uint? rateofrecognizedthreadsPersec
        {
            get => ManagementObject[ "rateofrecognizedthreadsPersec" ] as uint?;
            set => ManagementObject[ "rateofrecognizedthreadsPersec" ] = value;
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
        /// CIM element: TotalNumberofContentions.
        /// <para>Total number of times threads in the CLR have attempted to acquire a managed lock unsuccessfully.
        /// Managed locks can be acquired in many ways; for example, by the "lock" statement in C#(synclock in Visual Basic) or by calling System.Monitor.Enter or by using MethodImplOptions.Synchronized custom attribute.</para>
        /// </summary>
        public uint? TotalNumberofContentions
        {
            get => ManagementObject[ "TotalNumberofContentions" ] as uint?;
            set => ManagementObject[ "TotalNumberofContentions" ] = value;
        }

        /// <summary>
        /// Creates a new <see cref="Win32_PerfRawData_NETFramework_NETCLRLocksAndThreads"/> instance used for wrapping the Win32_PerfRawData_NETFramework_NETCLRLocksAndThreads CIM class.
        /// </summary>
        /// <param name="obj">The <see cref="ManagementObject"/> instance to wrap.</param>
        public Win32_PerfRawData_NETFramework_NETCLRLocksAndThreads( ManagementObject obj )
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns all the available <see cref="Win32_PerfRawData_NETFramework_NETCLRLocksAndThreads"/> CIM class instances on the local or a remote computer.
        /// </summary>
        /// <param name="computerName">
        /// <para>The target computer name to connect to.</para>
        /// <para>Specify . or leave empty to connect to the local computer.</para>
        /// </param>
        /// <param name="filter">Additional filter to limit the instances returned.</param>
        /// <param name="connectTimeout">The timeout in minutes to use for the query.</param>
        /// <returns>A generic list of <see cref="Win32_PerfRawData_NETFramework_NETCLRLocksAndThreads"/> CIM instances.</returns>
        [SuppressMessage( "Microsoft.Design", "CA1062:Validate arguments of public methods" )]
        [SuppressMessage( "Microsoft.Reliability", "CA2000:Dispose objects before losing scope" )]
        public static IList<Win32_PerfRawData_NETFramework_NETCLRLocksAndThreads> GetInstances( string computerName = ".", string filter = "", int connectTimeout = 20 )
        {
            var result = new List<Win32_PerfRawData_NETFramework_NETCLRLocksAndThreads>();

            var scope = new ManagementScope( $@"\\{computerName}\root\cimv2" );
            scope.Connect();

            var queryString = "select * from Win32_PerfRawData_NETFramework_NETCLRLocksAndThreads";
            if ( !string.IsNullOrEmpty( filter ) )
                queryString += $" where {filter}";
            var wmiQuery = new ObjectQuery( queryString );

            using ( var searcher = new ManagementObjectSearcher( scope, wmiQuery ) )
            {
                searcher.Options.Timeout = new TimeSpan( 0, connectTimeout, 0 );

                using ( var wmiObjects = searcher.Get() )
                {
                    foreach ( ManagementObject wmiObj in wmiObjects )
                    {
                        result.Add( new Win32_PerfRawData_NETFramework_NETCLRLocksAndThreads( wmiObj ) );
                    }
                }
            }

            return result;
        }
    }
}
