/*
 * Wraps one instance of the WMI class HBAFCPID from Root\WMI so its properties can be read and set
 * with C# types. GetInstances queries the class, optionally with a where clause, and passes each
 * returned ManagementObject to the constructor. Every property reads and writes the wrapped
 * object's indexer under the same name, so the wrapper keeps no state of its own.
 */
using System;
using System.Management;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
	// HBAFCPID
    public class HBAFCPID
    {
		/// <summary>
		/// Every property goes through this object, and nothing checks it for null, so a null here
		/// makes each accessor throw NullReferenceException.
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }
		
        public uint? Fcid
        {
            get
            {				
                // The as-cast gives null when the value is null and also when the boxed value is
                // not a uint, so null does not prove the property is empty.
                return ManagementObject["Fcid"] as uint?;	
            }
			set
            {
                ManagementObject["Fcid"] = value;
            }
        }

        public ulong? FcpLun
        {
            get
            {				
                return ManagementObject["FcpLun"] as ulong?;	
            }
			set
            {
                ManagementObject["FcpLun"] = value;
            }
        }

        public System.Nullable<byte>[] NodeWWN
        {
            get
            {				
                // The read path converts the raw value with the ToNullableByteArray helper from
                // the cimv2 namespace. The setter below stores the array as given.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["NodeWWN"]);	
            }
			set
            {
                ManagementObject["NodeWWN"] = value;
            }
        }

        public System.Nullable<byte>[] PortWWN
        {
            get
            {				
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["PortWWN"]);	
            }
			set
            {
                ManagementObject["PortWWN"] = value;
            }
        }
		
		public HBAFCPID(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Returns a list of all HBAFCPID instances.
		/// </summary>
		/// <param name="computerName">Target computer name. The default value is the current computer.</param>
		/// <param name="filter">WMI query filter. For example 'PropertyName = PropertyValue'.</param>
		/// <param name="connectTimeout">Query timeout in minutes. The default is 20 minutes.</param>
		/// <returns></returns>
		public static IList<HBAFCPID> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<HBAFCPID> list = new List<HBAFCPID>();
			var path = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			path.Connect();

			string wql = "select * from HBAFCPID";
			if (!string.IsNullOrEmpty(filter))
			{
				wql += " where " + filter;
			}

			var query = new ObjectQuery(wql);
			var searcher = new ManagementObjectSearcher(path, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject obj in searcher.Get())
			{
				list.Add(new HBAFCPID(obj));
			}
			return list;
		}
	}
}
