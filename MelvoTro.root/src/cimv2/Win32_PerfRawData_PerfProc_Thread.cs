/*
 * Wraps one row of the WMI raw thread performance class in typed properties and lists every row on
 * a machine. GetInstances connects to root\cimv2 on the named host, runs a select-all query
 * optionally narrowed by a where clause, and wraps each ManagementObject returned. The properties
 * hold raw counter readings as WMI reports them. Nothing here combines them with the Timestamp_
 * and Frequency_ values to form rates, so that is left to callers.
 */
namespace MelvoTro.root.cimv2 { 
	using System; 
	using System.ComponentModel;
	using System.Management;
	using System.Collections;
	using System.Collections.Generic;

	public class Win32_PerfRawData_PerfProc_Thread
	{
		/// <summary>
		/// The one piece of state: every getter and setter indexes it by property name, and the
		/// constructor accepts null without complaint.
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		public String Caption
		{
			get { return ManagementObject["Caption"] as string; }
			set { ManagementObject["Caption"] = value; }
		}

		public UInt32? ContextSwitchesPersec
		{
			// A missing value, or one boxed as a type other than UInt32, makes this return null
			// rather than throw.
			get { return ManagementObject["ContextSwitchesPersec"] as UInt32?; }
			set { ManagementObject["ContextSwitchesPersec"] = value; }
		}

		public String Description
		{
			get { return ManagementObject["Description"] as string; }
			set { ManagementObject["Description"] = value; }
		}

		public UInt64? ElapsedTime
		{
			get { return ManagementObject["ElapsedTime"] as UInt64?; }
			// Assigning only edits the local property set. Nothing in this class calls Put, so
			// writes are not sent back to WMI.
			set { ManagementObject["ElapsedTime"] = value; }
		}

		public UInt64? Frequency_Object
		{
			get { return ManagementObject["Frequency_Object"] as UInt64?; }
			set { ManagementObject["Frequency_Object"] = value; }
		}

		public UInt64? Frequency_PerfTime
		{
			get { return ManagementObject["Frequency_PerfTime"] as UInt64?; }
			set { ManagementObject["Frequency_PerfTime"] = value; }
		}

		public UInt64? Frequency_Sys100NS
		{
			get { return ManagementObject["Frequency_Sys100NS"] as UInt64?; }
			set { ManagementObject["Frequency_Sys100NS"] = value; }
		}

		public UInt32? IDProcess
		{
			get { return ManagementObject["IDProcess"] as UInt32?; }
			set { ManagementObject["IDProcess"] = value; }
		}

		public UInt32? IDThread
		{
			get { return ManagementObject["IDThread"] as UInt32?; }
			set { ManagementObject["IDThread"] = value; }
		}

		public String Name
		{
			get { return ManagementObject["Name"] as string; }
			set { ManagementObject["Name"] = value; }
		}

		public UInt64? PercentPrivilegedTime
		{
			get { return ManagementObject["PercentPrivilegedTime"] as UInt64?; }
			set { ManagementObject["PercentPrivilegedTime"] = value; }
		}

		public UInt64? PercentProcessorTime
		{
			get { return ManagementObject["PercentProcessorTime"] as UInt64?; }
			set { ManagementObject["PercentProcessorTime"] = value; }
		}

		public UInt64? PercentUserTime
		{
			get { return ManagementObject["PercentUserTime"] as UInt64?; }
			set { ManagementObject["PercentUserTime"] = value; }
		}

		public UInt32? PriorityBase
		{
			get { return ManagementObject["PriorityBase"] as UInt32?; }
			set { ManagementObject["PriorityBase"] = value; }
		}

		public UInt32? PriorityCurrent
		{
			get { return ManagementObject["PriorityCurrent"] as UInt32?; }
			set { ManagementObject["PriorityCurrent"] = value; }
		}

		public UInt32? StartAddress
		{
			get { return ManagementObject["StartAddress"] as UInt32?; }
			set { ManagementObject["StartAddress"] = value; }
		}

		public UInt32? ThreadState
		{
			get { return ManagementObject["ThreadState"] as UInt32?; }
			set { ManagementObject["ThreadState"] = value; }
		}

		public UInt32? ThreadWaitReason
		{
			get { return ManagementObject["ThreadWaitReason"] as UInt32?; }
			set { ManagementObject["ThreadWaitReason"] = value; }
		}

		public UInt64? Timestamp_Object
		{
			get { return ManagementObject["Timestamp_Object"] as UInt64?; }
			set { ManagementObject["Timestamp_Object"] = value; }
		}

		public UInt64? Timestamp_PerfTime
		{
			get { return ManagementObject["Timestamp_PerfTime"] as UInt64?; }
			set { ManagementObject["Timestamp_PerfTime"] = value; }
		}

		public UInt64? Timestamp_Sys100NS
		{
			get { return ManagementObject["Timestamp_Sys100NS"] as UInt64?; }
			set { ManagementObject["Timestamp_Sys100NS"] = value; }
		}

		public Win32_PerfRawData_PerfProc_Thread(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		public static IList<Win32_PerfRawData_PerfProc_Thread> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var results = new List<Win32_PerfRawData_PerfProc_Thread>();

			// The host name is placed straight into the scope path, with "." meaning this machine.
			// Connect must succeed here, or it throws and no query runs.
			var scope = new ManagementScope($@"\\{computerName}\root\cimv2");
			scope.Connect();
			
			var queryString = "select * from Win32_PerfRawData_PerfProc_Thread";
			// Both null and empty filters are treated as no filter, and anything else follows "
			// where " as is. For example, "IDThread = 0" produces "select * from
			// Win32_PerfRawData_PerfProc_Thread where IDThread = 0".
			if(filter != null && filter.Length > 0)
			{
				queryString += " where " + filter;
			}

			var query = new ObjectQuery(queryString);

			using (var searcher = new ManagementObjectSearcher(scope, query))
			{
				// With TimeSpan(0, connectTimeout, 0) the value counts minutes, so the default of
				// 20 allows the query twenty minutes. No timeout is set here for the Connect call
				// above.
				searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

				// Both using blocks end after the loop, releasing the searcher and its collection.
				// The list, empty if nothing matched, keeps the wrapped objects.
				using (var queryCollection = searcher.Get())
				{
					foreach (ManagementObject mi in queryCollection)
					{
						results.Add(new Win32_PerfRawData_PerfProc_Thread(mi));
					}
				}
			}

			return results;
		}
	}
} 
