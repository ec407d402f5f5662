/*
 * Wraps instances of the raw disk counter class Win32_PerfRawData_PerfDisk_PhysicalDisk from
 * root\cimv2 on a local or remote machine. GetInstances queries the class with an optional WQL
 * condition and wraps each result, and every property then reads or writes the matching property
 * of the held ManagementObject when called. Values come back exactly as the provider supplied
 * them: no counter is divided by its _Base partner and no rate is derived from the Timestamp and
 * Frequency values, so any such arithmetic falls to the caller. Setters change only the in-memory
 * object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{

	/// <summary>
	/// One instance per row returned by GetInstances; with a null ManagementObject every property
	/// access throws NullReferenceException.
	/// </summary>
	public class Win32_PerfRawData_PerfDisk_PhysicalDisk
	{

		/// <summary>
		/// Each property reads through this object on every call, so replacing it switches all
		/// properties to the new object's values at once.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }

		/// <summary>
		/// An as-cast to UInt64? gives null for a missing value and also for a boxed value of
		/// another type, because as never converts between integer widths.
		/// </summary>
		public UInt64? AvgDiskBytesPerRead
		{
			get { return (ManagementObject["AvgDiskBytesPerRead"] as UInt64?); }
			set { ManagementObject["AvgDiskBytesPerRead"] = value; }
		}

		/// <summary>
		/// A counter and its _Base partner are separate properties and their widths differ here:
		/// this counter is UInt64? while its base is UInt32?, so a caller combining them must read
		/// both and handle either being null.
		/// </summary>
		public UInt32? AvgDiskBytesPerRead_Base
		{
			get { return (ManagementObject["AvgDiskBytesPerRead_Base"] as UInt32?); }
			set { ManagementObject["AvgDiskBytesPerRead_Base"] = value; }
		}

		public UInt64? AvgDiskBytesPerTransfer
		{
			get { return (ManagementObject["AvgDiskBytesPerTransfer"] as UInt64?); }
			set { ManagementObject["AvgDiskBytesPerTransfer"] = value; }
		}

		public UInt32? AvgDiskBytesPerTransfer_Base
		{
			get { return (ManagementObject["AvgDiskBytesPerTransfer_Base"] as UInt32?); }
			set { ManagementObject["AvgDiskBytesPerTransfer_Base"] = value; }
		}

		public UInt64? AvgDiskBytesPerWrite
		{
			get { return (ManagementObject["AvgDiskBytesPerWrite"] as UInt64?); }
			set { ManagementObject["AvgDiskBytesPerWrite"] = value; }
		}

		public UInt32? AvgDiskBytesPerWrite_Base
		{
			get { return (ManagementObject["AvgDiskBytesPerWrite_Base"] as UInt32?); }
			set { ManagementObject["AvgDiskBytesPerWrite_Base"] = value; }
		}

		public UInt64? AvgDiskQueueLength
		{
			get { return (ManagementObject["AvgDiskQueueLength"] as UInt64?); }
			set { ManagementObject["AvgDiskQueueLength"] = value; }
		}

		public UInt64? AvgDiskReadQueueLength
		{
			get { return (ManagementObject["AvgDiskReadQueueLength"] as UInt64?); }
			set { ManagementObject["AvgDiskReadQueueLength"] = value; }
		}

		/// <summary>
		/// The AvgDisksec counters and their bases are all declared UInt32?, unlike the UInt64?
		/// byte averages above; a value boxed as another type would read as null.
		/// </summary>
		public UInt32? AvgDisksecPerRead
		{
			get { return (ManagementObject["AvgDisksecPerRead"] as UInt32?); }
			set { ManagementObject["AvgDisksecPerRead"] = value; }
		}

		public UInt32? AvgDisksecPerRead_Base
		{
			get { return (ManagementObject["AvgDisksecPerRead_Base"] as UInt32?); }
			set { ManagementObject["AvgDisksecPerRead_Base"] = value; }
		}

		public UInt32? AvgDisksecPerTransfer
		{
			get { return (ManagementObject["AvgDisksecPerTransfer"] as UInt32?); }
			set { ManagementObject["AvgDisksecPerTransfer"] = value; }
		}

		public UInt32? AvgDisksecPerTransfer_Base
		{
			get { return (ManagementObject["AvgDisksecPerTransfer_Base"] as UInt32?); }
			set { ManagementObject["AvgDisksecPerTransfer_Base"] = value; }
		}

		public UInt32? AvgDisksecPerWrite
		{
			get { return (ManagementObject["AvgDisksecPerWrite"] as UInt32?); }
			set { ManagementObject["AvgDisksecPerWrite"] = value; }
		}

		public UInt32? AvgDisksecPerWrite_Base
		{
			get { return (ManagementObject["AvgDisksecPerWrite_Base"] as UInt32?); }
			set { ManagementObject["AvgDisksecPerWrite_Base"] = value; }
		}

		public UInt64? AvgDiskWriteQueueLength
		{
			get { return (ManagementObject["AvgDiskWriteQueueLength"] as UInt64?); }
			set { ManagementObject["AvgDiskWriteQueueLength"] = value; }
		}

		public string Caption
		{
			get { return (ManagementObject["Caption"] as string); }
			set { ManagementObject["Caption"] = value; }
		}

		/// <summary>
		/// CurrentDiskQueueLength has no _Base partner here and, like every other property, is
		/// returned unchanged.
		/// </summary>
		public UInt32? CurrentDiskQueueLength
		{
			get { return (ManagementObject["CurrentDiskQueueLength"] as UInt32?); }
			set { ManagementObject["CurrentDiskQueueLength"] = value; }
		}

		public string Description
		{
			get { return (ManagementObject["Description"] as string); }
			set { ManagementObject["Description"] = value; }
		}

		public UInt64? DiskBytesPersec
		{
			get { return (ManagementObject["DiskBytesPersec"] as UInt64?); }
			set { ManagementObject["DiskBytesPersec"] = value; }
		}

		public UInt64? DiskReadBytesPersec
		{
			get { return (ManagementObject["DiskReadBytesPersec"] as UInt64?); }
			set { ManagementObject["DiskReadBytesPersec"] = value; }
		}

		public UInt32? DiskReadsPersec
		{
			get { return (ManagementObject["DiskReadsPersec"] as UInt32?); }
			set { ManagementObject["DiskReadsPersec"] = value; }
		}

		public UInt32? DiskTransfersPersec
		{
			get { return (ManagementObject["DiskTransfersPersec"] as UInt32?); }
			set { ManagementObject["DiskTransfersPersec"] = value; }
		}

		public UInt64? DiskWriteBytesPersec
		{
			get { return (ManagementObject["DiskWriteBytesPersec"] as UInt64?); }
			set { ManagementObject["DiskWriteBytesPersec"] = value; }
		}

		public UInt32? DiskWritesPersec
		{
			get { return (ManagementObject["DiskWritesPersec"] as UInt32?); }
			set { ManagementObject["DiskWritesPersec"] = value; }
		}

		public UInt64? Frequency_Object
		{
			get { return (ManagementObject["Frequency_Object"] as UInt64?); }
			set { ManagementObject["Frequency_Object"] = value; }
		}

		public UInt64? Frequency_PerfTime
		{
			get { return (ManagementObject["Frequency_PerfTime"] as UInt64?); }
			set { ManagementObject["Frequency_PerfTime"] = value; }
		}

		public UInt64? Frequency_Sys100NS
		{
			get { return (ManagementObject["Frequency_Sys100NS"] as UInt64?); }
			set { ManagementObject["Frequency_Sys100NS"] = value; }
		}

		public string Name
		{
			get { return (ManagementObject["Name"] as string); }
			set { ManagementObject["Name"] = value; }
		}

		public UInt64? PercentDiskReadTime
		{
			get { return (ManagementObject["PercentDiskReadTime"] as UInt64?); }
			set { ManagementObject["PercentDiskReadTime"] = value; }
		}

		/// <summary>
		/// The Percent counters and their bases are all UInt64?; reading a counter and its base
		/// from one instance gives values from a single retrieval, since both come from the same
		/// held object.
		/// </summary>
		public UInt64? PercentDiskReadTime_Base
		{
			get { return (ManagementObject["PercentDiskReadTime_Base"] as UInt64?); }
			set { ManagementObject["PercentDiskReadTime_Base"] = value; }
		}

		public UInt64? PercentDiskTime
		{
			get { return (ManagementObject["PercentDiskTime"] as UInt64?); }
			set { ManagementObject["PercentDiskTime"] = value; }
		}

		public UInt64? PercentDiskTime_Base
		{
			get { return (ManagementObject["PercentDiskTime_Base"] as UInt64?); }
			set { ManagementObject["PercentDiskTime_Base"] = value; }
		}

		public UInt64? PercentDiskWriteTime
		{
			get { return (ManagementObject["PercentDiskWriteTime"] as UInt64?); }
			set { ManagementObject["PercentDiskWriteTime"] = value; }
		}

		public UInt64? PercentDiskWriteTime_Base
		{
			get { return (ManagementObject["PercentDiskWriteTime_Base"] as UInt64?); }
			set { ManagementObject["PercentDiskWriteTime_Base"] = value; }
		}

		public UInt64? PercentIdleTime
		{
			get { return (ManagementObject["PercentIdleTime"] as UInt64?); }
			set { ManagementObject["PercentIdleTime"] = value; }
		}

		public UInt64? PercentIdleTime_Base
		{
			get { return (ManagementObject["PercentIdleTime_Base"] as UInt64?); }
			set { ManagementObject["PercentIdleTime_Base"] = value; }
		}

		public UInt32? SplitIOPerSec
		{
			get { return (ManagementObject["SplitIOPerSec"] as UInt32?); }
			set { ManagementObject["SplitIOPerSec"] = value; }
		}

		/// <summary>
		/// Timestamp and Frequency values are exposed unchanged like the counters; this class never
		/// combines them with any other property.
		/// </summary>
		public UInt64? Timestamp_Object
		{
			get { return (ManagementObject["Timestamp_Object"] as UInt64?); }
			set { ManagementObject["Timestamp_Object"] = value; }
		}

		public UInt64? Timestamp_PerfTime
		{
			get { return (ManagementObject["Timestamp_PerfTime"] as UInt64?); }
			set { ManagementObject["Timestamp_PerfTime"] = value; }
		}

		public UInt64? Timestamp_Sys100NS
		{
			get { return (ManagementObject["Timestamp_Sys100NS"] as UInt64?); }
			set { ManagementObject["Timestamp_Sys100NS"] = value; }
		}

		/// <summary>
		/// Keeps the reference without validation; null is accepted here and fails only on later
		/// property access.
		/// </summary>
		public Win32_PerfRawData_PerfDisk_PhysicalDisk(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// computerName "." means the local machine, giving the path \\.\root\cimv2; filter is a
		/// WQL condition without where; connectTimeout is taken as minutes, so the default 20 gives
		/// a twenty-minute limit.
		/// </summary>
		static public IList<Win32_PerfRawData_PerfDisk_PhysicalDisk> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<Win32_PerfRawData_PerfDisk_PhysicalDisk> ret = new List<Win32_PerfRawData_PerfDisk_PhysicalDisk>();
			ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			// Connecting before the search lets connection failures throw before any query runs;
			// the timeout set below is applied later and cannot limit this call.
			scope.Connect();
			string query = "select * from Win32_PerfRawData_PerfDisk_PhysicalDisk";
			// A null or empty filter means no where clause; otherwise the text is appended
			// verbatim, so Name = 'x' yields select * from Win32_PerfRawData_PerfDisk_PhysicalDisk
			// where Name = 'x'.
			if (!string.IsNullOrEmpty(filter))
			{
				query += " where " + filter;
			}
			ObjectQuery q = new ObjectQuery(query);
			using (ManagementObjectSearcher s = new ManagementObjectSearcher(scope, q))
			{
				// The TimeSpan arguments are hours, minutes, seconds, so connectTimeout 5 gives
				// five minutes.
				s.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
				// Disposing the collection after the loop leaves the wrapped objects referenced by
				// the returned list.
				using (ManagementObjectCollection results = s.Get())
				{
					foreach (ManagementObject obj in results)
					{
						ret.Add(new Win32_PerfRawData_PerfDisk_PhysicalDisk(obj));
					}
				}
			}
			// Returns an empty list, not null, when nothing matches.
			return ret;
		}
	}
}
