/*
 * Wraps one MS_SMHBA_PORTATTRIBUTES instance from Root\WMI behind typed properties. The attribute
 * blob is read through the ToNullableByteArray helper, and the other values are cast to string,
 * uint or ulong. GetInstances connects, runs a select with an optional where clause and wraps
 * every returned object. Getters and setters both act on the single wrapped ManagementObject.
 */
using System;
using System.Management;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
	// MS_SMHBA_PORTATTRIBUTES
    public class MS_SMHBA_PORTATTRIBUTES
    {
		public System.Management.ManagementObject ManagementObject { get; set; }
		
        public string OSDeviceName
        {
            get
            {				
                return ManagementObject["OSDeviceName"] as string;	
            }
			set
            {
                ManagementObject["OSDeviceName"] = value;
            }
        }

        public System.Nullable<byte>[] PortSpecificAttributes
        {
            get
            {				
                // PortSpecificAttributes and PortSpecificAttributesSize are read independently of
                // each other, and nothing here checks that the size matches the array length.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["PortSpecificAttributes"]);	
            }
			set
            {
                // The setter stores the array as given. The helper conversion applies only on the
                // read path.
                ManagementObject["PortSpecificAttributes"] = value;
            }
        }

        public uint? PortSpecificAttributesSize
        {
            get
            {				
                return ManagementObject["PortSpecificAttributesSize"] as uint?;	
            }
			set
            {
                ManagementObject["PortSpecificAttributesSize"] = value;
            }
        }

        public uint? PortState
        {
            get
            {				
                return ManagementObject["PortState"] as uint?;	
            }
			set
            {
                ManagementObject["PortState"] = value;
            }
        }

        public uint? PortType
        {
            get
            {				
                return ManagementObject["PortType"] as uint?;	
            }
			set
            {
                ManagementObject["PortType"] = value;
            }
        }

        public ulong? Reserved
        {
            get
            {				
                return ManagementObject["Reserved"] as ulong?;	
            }
			set
            {
                ManagementObject["Reserved"] = value;
            }
        }
		
		public MS_SMHBA_PORTATTRIBUTES(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Returns a list of all MS_SMHBA_PORTATTRIBUTES instances.
		/// </summary>
		/// <param name="computerName">Target computer name. The default value is the current computer.</param>
		/// <param name="filter">WMI query filter. For example 'PropertyName = PropertyValue'.</param>
		/// <param name="connectTimeout">Query timeout in minutes. The default is 20 minutes.</param>
		/// <returns></returns>
		public static IList<MS_SMHBA_PORTATTRIBUTES> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<MS_SMHBA_PORTATTRIBUTES> list = new List<MS_SMHBA_PORTATTRIBUTES>();
			var path = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			// The connection is opened per call against the named computer's Root\WMI namespace
			// and is not kept after the method returns.
			path.Connect();

			string wql = "select * from MS_SMHBA_PORTATTRIBUTES";
			if (!string.IsNullOrEmpty(filter))
			{
				wql += " where " + filter;
			}

			var query = new ObjectQuery(wql);
			var searcher = new ManagementObjectSearcher(path, query);
			// The timeout is set after the searcher is created but before Get runs, which is the
			// point at which it takes effect.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject obj in searcher.Get())
			{
				// Each result gets its own wrapper. If no instance matches, the method returns an
				// empty list rather than null.
				list.Add(new MS_SMHBA_PORTATTRIBUTES(obj));
			}
			return list;
		}
	}
}
