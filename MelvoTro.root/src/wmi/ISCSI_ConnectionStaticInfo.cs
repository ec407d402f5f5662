/*
 * Wraps one ISCSI_ConnectionStaticInfo instance from Root\WMI behind properties typed per value.
 * Integer and flag values come back as nullable byte, uint or ulong, while LocalAddr and
 * RemoteAddr stay untyped objects. GetInstances connects to the named computer, runs a select over
 * the class with an optional where clause, and wraps each result through the constructor. Getters
 * and setters all use the wrapped object's indexer, so the class holds no copies of its own.
 */
using System;
using System.Management;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
	// ISCSI_ConnectionStaticInfo
    public class ISCSI_ConnectionStaticInfo
    {
		/// <summary>
		/// This object can be replaced after construction. Because no property caches a value,
		/// every later read and write then uses the new object.
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

        public uint? AuthType
        {
            get
            {				
                return ManagementObject["AuthType"] as uint?;	
            }
			set
            {
                ManagementObject["AuthType"] = value;
            }
        }

        public uint? CID
        {
            get
            {				
                return ManagementObject["CID"] as uint?;	
            }
			set
            {
                ManagementObject["CID"] = value;
            }
        }

        public byte? DataIntegrity
        {
            get
            {				
                // The as-cast succeeds only when the boxed value is exactly a byte. A value boxed
                // as another integer type comes back as null instead of being converted.
                return ManagementObject["DataIntegrity"] as byte?;	
            }
			set
            {
                ManagementObject["DataIntegrity"] = value;
            }
        }

        public ulong? EstimatedThroughput
        {
            get
            {				
                return ManagementObject["EstimatedThroughput"] as ulong?;	
            }
			set
            {
                ManagementObject["EstimatedThroughput"] = value;
            }
        }

        public byte? HeaderIntegrity
        {
            get
            {				
                return ManagementObject["HeaderIntegrity"] as byte?;	
            }
			set
            {
                ManagementObject["HeaderIntegrity"] = value;
            }
        }

        public Object LocalAddr
        {
            get
            {				
                // Returned raw with no cast, so callers must check the runtime type before using
                // the address value.
                return ManagementObject["LocalAddr"];	
            }
			set
            {
                ManagementObject["LocalAddr"] = value;
            }
        }

        public uint? LocalPort
        {
            get
            {				
                return ManagementObject["LocalPort"] as uint?;	
            }
			set
            {
                ManagementObject["LocalPort"] = value;
            }
        }

        public uint? MaxDatagramSize
        {
            get
            {				
                return ManagementObject["MaxDatagramSize"] as uint?;	
            }
			set
            {
                ManagementObject["MaxDatagramSize"] = value;
            }
        }

        public uint? MaxRecvDataSegmentLength
        {
            get
            {				
                return ManagementObject["MaxRecvDataSegmentLength"] as uint?;	
            }
			set
            {
                ManagementObject["MaxRecvDataSegmentLength"] = value;
            }
        }

        public byte? Protocol
        {
            get
            {				
                return ManagementObject["Protocol"] as byte?;	
            }
			set
            {
                ManagementObject["Protocol"] = value;
            }
        }

        public Object RemoteAddr
        {
            get
            {				
                // Handled like LocalAddr. The setter stores whatever object it is given, without
                // any type check.
                return ManagementObject["RemoteAddr"];	
            }
			set
            {
                ManagementObject["RemoteAddr"] = value;
            }
        }

        public uint? RemotePort
        {
            get
            {				
                return ManagementObject["RemotePort"] as uint?;	
            }
			set
            {
                ManagementObject["RemotePort"] = value;
            }
        }

        public uint? Reserved
        {
            get
            {				
                return ManagementObject["Reserved"] as uint?;	
            }
			set
            {
                ManagementObject["Reserved"] = value;
            }
        }

        public byte? State
        {
            get
            {				
                // Like the other byte? properties, State reads as null when the value is absent or
                // has a different boxed type, so check HasValue before use.
                return ManagementObject["State"] as byte?;	
            }
			set
            {
                ManagementObject["State"] = value;
            }
        }

        public ulong? UniqueConnectionId
        {
            get
            {				
                return ManagementObject["UniqueConnectionId"] as ulong?;	
            }
			set
            {
                ManagementObject["UniqueConnectionId"] = value;
            }
        }
		
		/// <summary>
		/// Stores obj as given, with no null check and no query; the first property access is what
		/// first touches it.
		/// </summary>
		public ISCSI_ConnectionStaticInfo(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Returns a list of all ISCSI_ConnectionStaticInfo instances.
		/// </summary>
		/// <param name="computerName">Target computer name. The default value is the current computer.</param>
		/// <param name="filter">WMI query filter. For example 'PropertyName = PropertyValue'.</param>
		/// <param name="connectTimeout">Query timeout in minutes. The default is 20 minutes.</param>
		/// <returns></returns>
		public static IList<ISCSI_ConnectionStaticInfo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<ISCSI_ConnectionStaticInfo> list = new List<ISCSI_ConnectionStaticInfo>();
			// A new scope is built on each call, so every GetInstances call opens its own
			// connection and nothing is reused between calls.
			var path = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			path.Connect();

			string wql = "select * from ISCSI_ConnectionStaticInfo";
			if (!string.IsNullOrEmpty(filter))
			{
				wql += " where " + filter;
			}

			var query = new ObjectQuery(wql);
			var searcher = new ManagementObjectSearcher(path, query);
			// This timeout applies to the searcher, not to the Connect call above, which has
			// already finished by this point.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			// Results are wrapped in the order Get enumerates them, with no sorting or
			// de-duplication.
			foreach (ManagementObject obj in searcher.Get())
			{
				list.Add(new ISCSI_ConnectionStaticInfo(obj));
			}
			return list;
		}
	}
}
