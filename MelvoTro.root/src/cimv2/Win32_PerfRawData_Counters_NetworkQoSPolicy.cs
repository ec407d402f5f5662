/*
 * Wraps one WMI instance of the raw network QoS policy counter class, with byte and packet
 * counters plus the frequency and timestamp fields. GetInstances connects to root\cimv2 on the
 * given machine, selects the class with an optional condition and wraps each returned object. The
 * getters hand back stored values untouched and do no arithmetic between counters.
 */
namespace MelvoTro.root.cimv2
{
	using System;
	using System.ComponentModel;
	using System.Management;
	using System.Collections.Generic;

	public class Win32_PerfRawData_Counters_NetworkQoSPolicy
	{
		/// <summary>
		/// This is the shared backing object for all properties. It must be non-null before any
		/// property is used.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }

		public UInt64? Bytestransmitted
		{ 
			// A boxed UInt64 unboxes here. Any other boxed type, such as UInt32, yields null
			// instead of a converted number.
			get => ManagementObject["Bytestransmitted"] as UInt64? ;
			set { ManagementObject["Bytestransmitted"] = value; }
		}

		public UInt64? BytestransmittedPersec
		{ 
			get => ManagementObject["BytestransmittedPersec"] as UInt64? ;
			set { ManagementObject["BytestransmittedPersec"] = value; }
		}

		public String Caption
		{ 
			get => ManagementObject["Caption"] as String ;
			set { ManagementObject["Caption"] = value; }
		}

		public String Description
		{ 
			get => ManagementObject["Description"] as String ;
			set { ManagementObject["Description"] = value; }
		}

		public UInt64? Frequency_Object
		{ 
			get => ManagementObject["Frequency_Object"] as UInt64? ;
			set { ManagementObject["Frequency_Object"] = value; }
		}

		public UInt64? Frequency_PerfTime
		{ 
			get => ManagementObject["Frequency_PerfTime"] as UInt64? ;
			set { ManagementObject["Frequency_PerfTime"] = value; }
		}

		public UInt64? Frequency_Sys100NS
		{ 
			get => ManagementObject["Frequency_Sys100NS"] as UInt64? ;
			set { ManagementObject["Frequency_Sys100NS"] = value; }
		}

		public String Name
		{ 
			get => ManagementObject["Name"] as String ;
			set { ManagementObject["Name"] = value; }
		}

		/// <summary>
		/// Packet counts are read as UInt32 while byte counts are read as UInt64, matching the cast
		/// in each getter.
		/// </summary>
		public UInt32? Packetsdropped
		{ 
			get => ManagementObject["Packetsdropped"] as UInt32? ;
			set { ManagementObject["Packetsdropped"] = value; }
		}

		public UInt32? PacketsdroppedPersec
		{ 
			get => ManagementObject["PacketsdroppedPersec"] as UInt32? ;
			set { ManagementObject["PacketsdroppedPersec"] = value; }
		}

		public UInt32? Packetstransmitted
		{ 
			get => ManagementObject["Packetstransmitted"] as UInt32? ;
			set { ManagementObject["Packetstransmitted"] = value; }
		}

		public UInt32? PacketstransmittedPersec
		{ 
			get => ManagementObject["PacketstransmittedPersec"] as UInt32? ;
			set { ManagementObject["PacketstransmittedPersec"] = value; }
		}

		public UInt64? Timestamp_Object
		{ 
			get => ManagementObject["Timestamp_Object"] as UInt64? ;
			set { ManagementObject["Timestamp_Object"] = value; }
		}

		public UInt64? Timestamp_PerfTime
		{ 
			get => ManagementObject["Timestamp_PerfTime"] as UInt64? ;
			set { ManagementObject["Timestamp_PerfTime"] = value; }
		}

		public UInt64? Timestamp_Sys100NS
		{ 
			get => ManagementObject["Timestamp_Sys100NS"] as UInt64? ;
			set { ManagementObject["Timestamp_Sys100NS"] = value; }
		}
		
		/// <summary>
		/// The constructor only stores the object. Callers normally receive instances from
		/// GetInstances rather than building them.
		/// </summary>
		public Win32_PerfRawData_Counters_NetworkQoSPolicy(ManagementObject obj) { ManagementObject = obj; }
		
		/// <summary>
		/// connectTimeout is interpreted as minutes on the searcher, not as a timeout for Connect.
		/// </summary>
		public static IList<Win32_PerfRawData_Counters_NetworkQoSPolicy> GetInstances(string computerName = ".", string filter = "" , int connectTimeout = 20)
		{
			var moc = new List<Win32_PerfRawData_Counters_NetworkQoSPolicy>();
			var mscope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			mscope.Connect(); 
			var q = @"select * from Win32_PerfRawData_Counters_NetworkQoSPolicy";
			// An empty filter leaves the bare select of every instance of the class.
			if(!string.IsNullOrEmpty(filter))
				q += @" where " + filter;
			var oq = new ObjectQuery(q);
			using (var mos = new ManagementObjectSearcher(mscope, oq))
			{
				// The default of 20 yields a twenty-minute search timeout.
				mos.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
				using (var col = mos.Get())
				using (var enu = col.GetEnumerator())
				{
					while (enu.MoveNext())
						moc.Add(new Win32_PerfRawData_Counters_NetworkQoSPolicy((ManagementObject)enu.Current));
				}
			}
			return moc;
		}
	}
}
