/*
 * Wraps one MS_SMHBA_BINDINGENTRY instance from Root\WMI. LUID is converted to a nullable byte
 * array through a cimv2 helper, PortLun and ScsiId are passed through untyped, and Status and type
 * are nullable uints. GetInstances queries the class on the named computer and wraps each result.
 * All values live in the wrapped object, so the wrapper keeps no state apart from that reference.
 */
using System;
using System.Management;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
	// MS_SMHBA_BINDINGENTRY
    public class MS_SMHBA_BINDINGENTRY
    {
		public System.Management.ManagementObject ManagementObject { get; set; }
		
        public System.Nullable<byte>[] LUID
        {
            get
            {				
                // The read path converts the raw value with the shared ToNullableByteArray helper,
                // while the setter stores the given Nullable<byte> array unchanged.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["LUID"]);	
            }
			set
            {
                ManagementObject["LUID"] = value;
            }
        }

        public Object PortLun
        {
            get
            {				
                // PortLun and ScsiId are returned without a cast, so callers must inspect whatever
                // object the property holds.
                return ManagementObject["PortLun"];	
            }
			set
            {
                ManagementObject["PortLun"] = value;
            }
        }

        public Object ScsiId
        {
            get
            {				
                return ManagementObject["ScsiId"];	
            }
			set
            {
                ManagementObject["ScsiId"] = value;
            }
        }

        public uint? Status
        {
            get
            {				
                return ManagementObject["Status"] as uint?;	
            }
			set
            {
                ManagementObject["Status"] = value;
            }
        }

        public uint? type
        {
            get
            {				
                return ManagementObject["type"] as uint?;	
            }
			set
            {
                ManagementObject["type"] = value;
            }
        }
		
		public MS_SMHBA_BINDINGENTRY(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Returns a list of all MS_SMHBA_BINDINGENTRY instances.
		/// </summary>
		/// <param name="computerName">Target computer name. The default value is the current computer.</param>
		/// <param name="filter">WMI query filter. For example 'PropertyName = PropertyValue'.</param>
		/// <param name="connectTimeout">Query timeout in minutes. The default is 20 minutes.</param>
		/// <returns></returns>
		public static IList<MS_SMHBA_BINDINGENTRY> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<MS_SMHBA_BINDINGENTRY> list = new List<MS_SMHBA_BINDINGENTRY>();
			var path = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			// Connect runs before any query text is built, so connection errors surface here
			// rather than during enumeration.
			path.Connect();

			string wql = "select * from MS_SMHBA_BINDINGENTRY";
			if (!string.IsNullOrEmpty(filter))
			{
				// For example, the filter "Status = 0" produces "select * from
				// MS_SMHBA_BINDINGENTRY where Status = 0". The text is not escaped or checked
				// here.
				wql += " where " + filter;
			}

			var query = new ObjectQuery(wql);
			var searcher = new ManagementObjectSearcher(path, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject obj in searcher.Get())
			{
				list.Add(new MS_SMHBA_BINDINGENTRY(obj));
			}
			return list;
		}
	}
}
