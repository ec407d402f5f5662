using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Location: ROOT\CIMV2 -> Win32_PerfRawData_MSDTC_DistributedTransactionCoordinator
    /// </summary>
    public class Win32_PerfRawData_MSDTC_DistributedTransactionCoordinator
    {
        #region Properties

        /// <summary>
        /// Underlying `ManagementObject` instance which is being wrapped.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// AbortedTransactions = Shows the number of transactions that were aborted after the transaction was started on this computer.
        /// </summary>
        public UInt32? AbortedTransactions
        {
            get
            {
                return ManagementObject["AbortedTransactions"] as UInt32?;
            }

            set
            {
                ManagementObject["AbortedTransactions"] = value;
            }
        }

        /// <summary>
        /// AbortedTransactionsPersec = Shows the rate at which the transactions are aborted after being started.
        /// </summary>
        public UInt32? AbortedTransactionsPersec
        {
            get
            {
                return ManagementObject["AbortedTransactionsPersec"] as UInt32?;
            }

            set
            {
                ManagementObject["AbortedTransactionsPersec"] = value;
            }
        }

        /// <summary>
        /// ActiveTransactions = Currently active transactions on the coordinator. For example: Between a Begin and a Commit or Abort Request
        /// </summary>
        public UInt32? ActiveTransactions
        {
            get
            {
                return ManagementObject["ActiveTransactions"] as UInt32?;
            }

            set
            {
                ManagementObject["ActiveTransactions"] = value;
            }
        }

        /// <summary>
        /// ActiveTransactionsMaximum = Maximum value of the ActiveTransactions counter for this instance of MSDTC.
        /// </summary>
        public UInt32? ActiveTransactionsMaximum
        {
            get
            {
                return ManagementObject["ActiveTransactionsMaximum"] as UInt32?;
            }

            set
            {
                ManagementObject["ActiveTransactionsMaximum"] = value;
            }
        }

        /// <summary>
        /// Caption = Short description of the object - a one-line string.
        /// </summary>
        public string Caption
        {
            get
            {
                return ManagementObject["Caption"] as string;
            }

            set
            {
                ManagementObject["Caption"] = value;
            }
        }

        /// <summary>
        /// CommittedTransactions = Shows the number of committed transactions.
        /// </summary>
        public UInt32? CommittedTransactions
        {
            get
            {
                return ManagementObject["CommittedTransactions"] as UInt32?;
            }

            set
            {
                ManagementObject["CommittedTransactions"] = value;
            }
        }

        /// <summary>
        /// CommittedTransactionsPersec = Shows the rate at which transactions are committed.
        /// </summary>
        public UInt32? CommittedTransactionsPersec
        {
            get
            {
                return ManagementObject["CommittedTransactionsPersec"] as UInt32?;
            }

            set
            {
                ManagementObject["CommittedTransactionsPersec"] = value;
            }
        }

        /// <summary>
        /// Description = Short textual description (one-line string) of the object.
        /// </summary>
        public string Description
        {
            get
            {
                return ManagementObject["Description"] as string;
            }

            set
            {
                ManagementObject["Description"] = value;
            }
        }

        /// <summary>
        /// ForceAbortedTransactions = Number of transactions force aborted by an administrator that involved only this computer.
        /// </summary>
        public UInt32? ForceAbortedTransactions
        {
            get
            {
                return ManagementObject["ForceAbortedTransactions"] as UInt32?;
            }

            set
            {
                ManagementObject["ForceAbortedTransactions"] = value;
            }
        }

        /// <summary>
        /// ForceCommittedTransactions = Number of transactions force committed by an administrator that involved only this computer.
        /// </summary>
        public UInt32? ForceCommittedTransactions
        {
            get
            {
                return ManagementObject["ForceCommittedTransactions"] as UInt32?;
            }

            set
            {
                ManagementObject["ForceCommittedTransactions"] = value;
            }
        }

        /// <summary>
        /// Frequency_Object = Frequency of the timer used for the 'Object' timestamps. This allows the actual calculation of meaningful performance data. For example if an 'Object' timestamp value and a second 'Object' timestamp value differ by 100 then: Object (second counter value) - Object (first counter value)/Object_Frequency = 100/Object_Frequency article that describes how to calculate meaningful performance data if only the counted ticks are available.
        /// </summary>
        public UInt64? Frequency_Object
        {
            get
            {
                return ManagementObject["Frequency_Object"] as UInt64?;
            }

            set
            {
                ManagementObject["Frequency_Object"] = value;
            }
        }

        /// <summary>
        /// Frequency_PerfTime = Performance counter frequency, if one is used. If the "Object:PerfTime" does not equal 2 then this value is used by the calculation of most performance counters. With a "PerfTime" of 2 the "Object:Timestamp" value is expressed in 100 ns units. See the Frequency_Object property for an example of how to calculate meaningful performance data from the data in the performance counters.
        /// </summary>
        public UInt64? Frequency_PerfTime
        {
            get
            {
                return ManagementObject["Frequency_PerfTime"] as UInt64?;
            }

            set
            {
                ManagementObject["Frequency_PerfTime"] = value;
            }
        }

        /// <summary>
        /// Frequency_Sys100NS = Frequency of the system timer, the number of 100-nanosecond intervals per second. This is the units that "PerfRawData" timestamps are generated in: "PerfTime100nS" counters, "ElapsedTime" counters, etc.
        /// </summary>
        public UInt64? Frequency_Sys100NS
        {
            get
            {
                return ManagementObject["Frequency_Sys100NS"] as UInt64?;
            }

            set
            {
                ManagementObject["Frequency_Sys100NS"] = value;
            }
        }

        /// <summary>
        /// InDoubtTransactions = Number of transactions in doubt because of an MSDTC failure. Transactions on this computer are Inquiring about the state of Transactions because of a lost message.
        /// </summary>
        public UInt32? InDoubtTransactions
        {
            get
            {
                return ManagementObject["InDoubtTransactions"] as UInt32?;
            }

            set
            {
                ManagementObject["InDoubtTransactions"] = value;
            }
        }

        public string Name
        {
            get
            {
                return ManagementObject["Name"] as string;
            }

            set
            {
                ManagementObject["Name"] = value;
            }
        }

        /// <summary>
        /// ResponseTimeAverage = Shows the average response time of the coordinator as it processes transactions that were started after this computer joined the transaction.
        /// </summary>
        public UInt32? ResponseTimeAverage
        {
            get
            {
                return ManagementObject["ResponseTimeAverage"] as UInt32?;
            }

            set
            {
                ManagementObject["ResponseTimeAverage"] = value;
            }
        }

        /// <summary>
        /// ResponseTimeMaximum = Shows the highest response time measured between a Prepare being sent until it is committed or aborted for transactions that were started after this computer joined.
        /// </summary>
        public UInt32? ResponseTimeMaximum
        {
            get
            {
                return ManagementObject["ResponseTimeMaximum"] as UInt32?;
            }

            set
            {
                ManagementObject["ResponseTimeMaximum"] = value;
            }
        }

        /// <summary>
        /// ResponseTimeMinimum = Shows the lowest response time measured between a Prepare being sent until it is committed or aborted for transactions that were started after this computer joined.
        /// </summary>
        public UInt32? ResponseTimeMinimum
        {
            get
            {
                return ManagementObject["ResponseTimeMinimum"] as UInt32?;
            }

            set
            {
                ManagementObject["ResponseTimeMinimum"] = value;
            }
        }

        /// <summary>
        /// Timestamp_Object = Based on unspecified increments, this is a high-precision value that will increase incrementally and can be used to calculate performance between "Object" samples. With the exception of '64 bit timestamp objects', '100 ns timestamps' and '100 ns timestamps: Timer', this value cannot be used to calculate system uptime, etc.
        /// </summary>
        public UInt64? Timestamp_Object
        {
            get
            {
                return ManagementObject["Timestamp_Object"] as UInt64?;
            }

            set
            {
                ManagementObject["Timestamp_Object"] = value;
            }
        }

        /// <summary>
        /// Timestamp_PerfTime = Timestamp of the performance data, in performance counter units. This can be converted to a meaningful time by dividing this value by the value of Frequency. For raw data types with a "Timestamp_PerfTime" of 2, this value is expressed in 100 ns units, and no conversion is needed. See the Frequency_Obj.
        /// </summary>
        public UInt64? Timestamp_PerfTime
        {
            get
            {
                return ManagementObject["Timestamp_PerfTime"] as UInt64?;
            }

            set
            {
                ManagementObject["Timestamp_PerfTime"] = value;
            }
        }

        /// <summary>
        /// Timestamp_Sys100NS = Data sampling timestamp in units of 100 nanoseconds, normalized to a time base of January 1, 1601. Counters of this type measure time in 100 nanosecond units, e.g. "ElapsedTime" and "PerfTime100nS".
        /// </summary>
        public UInt64? Timestamp_Sys100NS
        {
            get
            {
                return ManagementObject["Timestamp_Sys100NS"] as UInt64?;
            }

            set
            {
                ManagementObject["Timestamp_Sys100NS"] = value;
            }
        }

        /// <summary>
        /// TransactionsPersec = Number of transactions per second that enter this coordinator (either started, joined or promoted ).
        /// </summary>
        public UInt32? TransactionsPersec
        {
            get
            {
                return ManagementObject["TransactionsPersec"] as UInt32?;
            }

            set
            {
                ManagementObject["TransactionsPersec"] = value;
            }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the Win32_PerfRawData_MSDTC_DistributedTransactionCoordinator class.
        /// </summary>
        /// <param name="obj">Existing System.Management.ManagementObject instance.</param>
        public Win32_PerfRawData_MSDTC_DistributedTransactionCoordinator(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Retrieves a collection of Win32_PerfRawData_MSDTC_DistributedTransactionCoordinator instances from the Root\CimV2 namespace using the default connection options.
        /// </summary>
        /// <param name="computerName">Name of the computer to retrieve the object(s) from.</param>
        /// <param name="filter">WQL filter clause to apply when querying WMI.</param>
        /// <param name="connectTimeout">Connection timeout value in minutes.</param>
        /// <returns>Returns a list of Win32_PerfRawData_MSDTC_DistributedTransactionCoordinator instances representing WMI objects.</returns>
        public static IList<Win32_PerfRawData_MSDTC_DistributedTransactionCoordinator> GetInstances(string computerName=".", string filter = "", int connectTimeout=20) 
        {
			List<Win32_PerfRawData_MSDTC_DistributedTransactionCoordinator> objects = new List<Win32_PerfRawData_MSDTC_DistributedTransactionCoordinator>();
			ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
			scope.Connect();
			string queryStr = "select * from Win32_PerfRawData_MSDTC_DistributedTransactionCoordinator";
			if (!String.IsNullOrEmpty(filter)) { queryStr = queryStr + " where " + filter; }
			ObjectQuery query = new ObjectQuery(queryStr);
			using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
			{
				searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
				using (ManagementObjectCollection results = searcher.Get())
				{
					foreach (ManagementObject wmiObject in results)
					{
						objects.Add(new Win32_PerfRawData_MSDTC_DistributedTransactionCoordinator(wmiObject));
					}
				}
			}
			return objects;
		}

    }
}
