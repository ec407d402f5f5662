/*
 * Wraps one KernelPerfState object from Root\WMI, with typed accessors for its fourteen
 * properties, each reading and writing the held ManagementObject by property name. GetInstances
 * connects, runs a select with an optional where clause, and wraps each result. Unlike the sibling
 * wrappers, it disposes the searcher and the result collection once enumeration ends.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
	public class KernelPerfState
	{
		public ManagementObject ManagementObject { get; set; }
		public Nullable<ulong> Control
		{
			get
			{
				return ManagementObject["Control"] as Nullable<ulong>;
			}
			set
			{
				ManagementObject["Control"] = value;
			}
		}

		public Nullable<byte> DecreaseLevel
		{
			get
			{
				// Byte-typed getters return null if the stored value is boxed as any wider integer
				// type, because as does not convert between numeric types.
				return ManagementObject["DecreaseLevel"] as Nullable<byte>;
			}
			set
			{
				ManagementObject["DecreaseLevel"] = value;
			}
		}

		public Nullable<uint> DecreaseTime
		{
			get
			{
				return ManagementObject["DecreaseTime"] as Nullable<uint>;
			}
			set
			{
				ManagementObject["DecreaseTime"] = value;
			}
		}

		public Nullable<uint> Frequency
		{
			get
			{
				return ManagementObject["Frequency"] as Nullable<uint>;
			}
			set
			{
				ManagementObject["Frequency"] = value;
			}
		}

		public Nullable<uint> HitCount
		{
			get
			{
				return ManagementObject["HitCount"] as Nullable<uint>;
			}
			set
			{
				ManagementObject["HitCount"] = value;
			}
		}

		public Nullable<byte> IncreaseLevel
		{
			get
			{
				return ManagementObject["IncreaseLevel"] as Nullable<byte>;
			}
			set
			{
				ManagementObject["IncreaseLevel"] = value;
			}
		}

		public Nullable<uint> IncreaseTime
		{
			get
			{
				return ManagementObject["IncreaseTime"] as Nullable<uint>;
			}
			set
			{
				ManagementObject["IncreaseTime"] = value;
			}
		}

		public Nullable<byte> PercentFrequency
		{
			get
			{
				return ManagementObject["PercentFrequency"] as Nullable<byte>;
			}
			set
			{
				ManagementObject["PercentFrequency"] = value;
			}
		}

		public Nullable<uint> Power
		{
			get
			{
				return ManagementObject["Power"] as Nullable<uint>;
			}
			set
			{
				ManagementObject["Power"] = value;
			}
		}

		public Nullable<uint> Reserved1
		{
			get
			{
				return ManagementObject["Reserved1"] as Nullable<uint>;
			}
			set
			{
				ManagementObject["Reserved1"] = value;
			}
		}

		public Nullable<ulong> Reserved2
		{
			get
			{
				return ManagementObject["Reserved2"] as Nullable<ulong>;
			}
			set
			{
				ManagementObject["Reserved2"] = value;
			}
		}

		public Nullable<ulong> Reserved3
		{
			get
			{
				return ManagementObject["Reserved3"] as Nullable<ulong>;
			}
			set
			{
				ManagementObject["Reserved3"] = value;
			}
		}

		public Nullable<ulong> Status
		{
			get
			{
				return ManagementObject["Status"] as Nullable<ulong>;
			}
			set
			{
				ManagementObject["Status"] = value;
			}
		}

		public Nullable<byte> Type
		{
			get
			{
				return ManagementObject["Type"] as Nullable<byte>;
			}
			set
			{
				ManagementObject["Type"] = value;
			}
		}

		public KernelPerfState(ManagementObject obj)
		{
			this.ManagementObject = obj;
		}

		public static IList<KernelPerfState> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var instances = new List<KernelPerfState>();
			var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
			// Connect runs before the query timeout is set, so that timeout does not bound the
			// connection step.
			scope.Connect();
			string wmiPath = "select * from KernelPerfState";
			if (!string.IsNullOrEmpty(filter))
			{
				// The filter text is appended verbatim: filter "Type = 1" yields "select * from
				// KernelPerfState where Type = 1", while a null or empty filter adds no clause.
				wmiPath = wmiPath + " where " + filter;
			}
			var query = new ObjectQuery(wmiPath);
			using (var searcher = new ManagementObjectSearcher(scope, query))
			{
				searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
				// The using blocks dispose the result collection and the searcher even if wrapping
				// throws; any wrappers already added keep their ManagementObject references.
				using (var results = searcher.Get())
				{
					foreach (ManagementObject item in results) {
						instances.Add(new KernelPerfState(item));
					}
				}
			}
			// An empty result set returns an empty list, never null.
			return instances;
		}
	}
}
