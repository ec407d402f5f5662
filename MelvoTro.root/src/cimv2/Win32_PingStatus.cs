/*
 * Wraps WMI Win32_PingStatus instances, mapping the request settings and reply details of each
 * ping result onto typed properties of the wrapped ManagementObject. Scalar values go through
 * as-casts to string, uint or bool, string arrays are cast to string[], and TimeStampRecord is
 * converted by a helper on CIM_VolatileStorage. GetInstances connects to root\cimv2 on the given
 * machine, appends an optional where clause to a select over the class and wraps each returned
 * object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_PingStatus
    {
        public ManagementObject ManagementObject { get; set; }
		public string Address
		{
			get
			{
				// String properties return null when the value is missing, since as-casts never
				// throw on a mismatched type.
				return ManagementObject["Address"] as string;
			}
			set
			{
				ManagementObject["Address"] = value;
			}
		}
		public uint? BufferSize
		{
			get
			{
				// Numeric settings such as BufferSize are read as nullable uint, so a value boxed
				// as another integer type reads as null rather than being converted.
				return ManagementObject["BufferSize"] as uint?;
			}
			set
			{
				ManagementObject["BufferSize"] = value;
			}
		}
		public bool? NoFragmentation
		{
			get
			{
				return ManagementObject["NoFragmentation"] as bool?;
			}
			set
			{
				ManagementObject["NoFragmentation"] = value;
			}
		}
		public uint? PrimaryAddressResolutionStatus
		{
			get
			{
				return ManagementObject["PrimaryAddressResolutionStatus"] as uint?;
			}
			set
			{
				ManagementObject["PrimaryAddressResolutionStatus"] = value;
			}
		}
		public string ProtocolAddress
		{
			get
			{
				return ManagementObject["ProtocolAddress"] as string;
			}
			set
			{
				ManagementObject["ProtocolAddress"] = value;
			}
		}
		public string ProtocolAddressResolved
		{
			get
			{
				return ManagementObject["ProtocolAddressResolved"] as string;
			}
			set
			{
				ManagementObject["ProtocolAddressResolved"] = value;
			}
		}
		public uint? RecordRoute
		{
			get
			{
				return ManagementObject["RecordRoute"] as uint?;
			}
			set
			{
				ManagementObject["RecordRoute"] = value;
			}
		}
		public bool? ReplyInconsistency
		{
			get
			{
				return ManagementObject["ReplyInconsistency"] as bool?;
			}
			set
			{
				ManagementObject["ReplyInconsistency"] = value;
			}
		}
		public uint? ReplySize
		{
			get
			{
				return ManagementObject["ReplySize"] as uint?;
			}
			set
			{
				ManagementObject["ReplySize"] = value;
			}
		}
		public bool? ResolveAddressNames
		{
			get
			{
				return ManagementObject["ResolveAddressNames"] as bool?;
			}
			set
			{
				ManagementObject["ResolveAddressNames"] = value;
			}
		}
		public uint? ResponseTime
		{
			get
			{
				return ManagementObject["ResponseTime"] as uint?;
			}
			set
			{
				ManagementObject["ResponseTime"] = value;
			}
		}
		public uint? ResponseTimeToLive
		{
			get
			{
				return ManagementObject["ResponseTimeToLive"] as uint?;
			}
			set
			{
				ManagementObject["ResponseTimeToLive"] = value;
			}
		}
		public string[] RouteRecord
		{
			get
			{
				// Array properties are cast as a whole; a null or non-string[] value yields null,
				// never an empty array.
				return ManagementObject["RouteRecord"] as string[];
			}
			set
			{
				ManagementObject["RouteRecord"] = value;
			}
		}
		public string[] RouteRecordResolved
		{
			get
			{
				return ManagementObject["RouteRecordResolved"] as string[];
			}
			set
			{
				ManagementObject["RouteRecordResolved"] = value;
			}
		}
		public string SourceRoute
		{
			get
			{
				return ManagementObject["SourceRoute"] as string;
			}
			set
			{
				ManagementObject["SourceRoute"] = value;
			}
		}
		public uint? SourceRouteType
		{
			get
			{
				return ManagementObject["SourceRouteType"] as uint?;
			}
			set
			{
				ManagementObject["SourceRouteType"] = value;
			}
		}
		public uint? StatusCode
		{
			get
			{
				// StatusCode and the other uint fields keep the raw WMI number; no mapping to
				// meanings is done here.
				return ManagementObject["StatusCode"] as uint?;
			}
			set
			{
				ManagementObject["StatusCode"] = value;
			}
		}
		public uint? Timeout
		{
			get
			{
				return ManagementObject["Timeout"] as uint?;
			}
			set
			{
				ManagementObject["Timeout"] = value;
			}
		}
		public uint?[] TimeStampRecord
		{
			get
			{
				// This getter hands the raw value to CIM_VolatileStorage.ToNullableUIntArray
				// instead of using an as-cast, so its conversion rules come from that helper.
				return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["TimeStampRecord"]);
			}
			set
			{
				// The setter stores the uint?[] as passed, without converting it back through the
				// helper.
				ManagementObject["TimeStampRecord"] = value;
			}
		}
		public string[] TimeStampRecordAddress
		{
			get
			{
				return ManagementObject["TimeStampRecordAddress"] as string[];
			}
			set
			{
				ManagementObject["TimeStampRecordAddress"] = value;
			}
		}
		public string[] TimeStampRecordAddressResolved
		{
			get
			{
				return ManagementObject["TimeStampRecordAddressResolved"] as string[];
			}
			set
			{
				ManagementObject["TimeStampRecordAddressResolved"] = value;
			}
		}
		public uint? TimestampRoute
		{
			get
			{
				return ManagementObject["TimestampRoute"] as uint?;
			}
			set
			{
				ManagementObject["TimestampRoute"] = value;
			}
		}
		public uint? TimeToLive
		{
			get
			{
				return ManagementObject["TimeToLive"] as uint?;
			}
			set
			{
				ManagementObject["TimeToLive"] = value;
			}
		}
		public uint? TypeofService
		{
			get
			{
				return ManagementObject["TypeofService"] as uint?;
			}
			set
			{
				ManagementObject["TypeofService"] = value;
			}
		}
		public Win32_PingStatus(ManagementObject obj) => ManagementObject = obj;
        public static IList<Win32_PingStatus> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var Instances = new List<Win32_PingStatus>();
  
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connect opens the namespace before any query; if the computer cannot be reached, the
            // exception comes from this call, before the list is filled.
            scope.Connect();
            
            string wmiQuery = "select * from Win32_PingStatus";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text is concatenated unchanged, so "Address='localhost'" produces
                // "select * from Win32_PingStatus where Address='localhost'".
                wmiQuery += " where " + filter;
            }
  
            var query = new ObjectQuery(wmiQuery);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Get runs the query under the minute-based timeout set just above.
            var objectCollection = searcher.Get();

            foreach (ManagementObject obj in objectCollection)
            {
                Instances.Add(new Win32_PingStatus(obj));
            }
            
            // Results keep the enumeration order of the collection.
            return Instances;
        }
    }
}
