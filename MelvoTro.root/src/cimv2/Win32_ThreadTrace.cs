using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{

	/// <summary>Win32_ThreadTrace WMI class</summary>
	/// <remarks>Represents thread activity that is captured by event tracing for Windows.  <PARAM name="ProcessID" type="real" base="uint32" variable="false"> <DESCRIPTION> Unique identifier of the process that owns the thread. </DESCRIPTION> </PARAM>  <PARAM name="SECURITY_DESCRIPTOR" type="real" base="array" variable="false"> <DESCRIPTION> Pointer to the SID for the user of the application. </DESCRIPTION> </PARAM>  <PARAM name="ThreadID" type="real" base="uint32" variable="false"> <DESCRIPTION> Thread identifier. </DESCRIPTION> </PARAM>  <PARAM name="TIME_CREATED" type="real" base="uint64" variable="false"> <DESCRIPTION> Time that the event occurred. For details, see Event Tracing for Windows.  </DESCRIPTION> </PARAM>   <p>The following syntax is simplified from Managed Object Format (MOF) code and includes all of the defined properties.</p>  <code language="vb">[dynamic: ToInstance, Provider("WmiPerfInst"),  ProviderGuid("{3d6fa8d1-fe05-11d0-9dda-00c04fd7ba7c}",1)] class Win32_ThreadTrace : Win32_SystemTrace {  uint32    ProcessID;  uint32    ThreadID;  };</code></remarks>
	public class Win32_ThreadTrace
	{
	
		/// <summary>Reference to the <see cref="ManagementObject"/> object.</summary>
		public ManagementObject ManagementObject { get; set; }
	
		/// <summary>Unique identifier of the process that owns the thread.</summary>
		public uint? ProcessID
		{
			get
			{
				return ManagementObject["ProcessID"] as uint?;
			}
			set
			{
				ManagementObject["ProcessID"] = value;
			}
		}
	
		/// <summary>Pointer to the SID for the user of the application.</summary>
		public byte?[] SECURITY_DESCRIPTOR
		{
			get
			{
				return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
			}
			set
			{
				ManagementObject["SECURITY_DESCRIPTOR"] = value;
			}
		}
	
		/// <summary>Thread identifier.</summary>
		public uint? ThreadID
		{
			get
			{
				return ManagementObject["ThreadID"] as uint?;
			}
			set
			{
				ManagementObject["ThreadID"] = value;
			}
		}
	
		/// <summary>Time that the event occurred. For details, see Event Tracing for Windows.</summary>
		public ulong? TIME_CREATED
		{
			get
			{
				return ManagementObject["TIME_CREATED"] as ulong?;
			}
			set
			{
				ManagementObject["TIME_CREATED"] = value;
			}
		}
	
		/// <summary>Initializes a new instance of the <see cref="Win32_ThreadTrace"/> class.</summary>
		/// <param name="obj">The <see cref="ManagementObject"/>.</param>
		public Win32_ThreadTrace(ManagementObject obj) { ManagementObject = obj; }
	
		/// <summary>Gets Win32_ThreadTrace instances.</summary>
		/// <param name="computerName">The computer name or ip address. For local computer enter a dot (.)</param>
		/// <param name="filter">An optional WQL filter statement. For example "Name = 'notepad.exe' or Name = 'cmd.exe'"</param>
		/// <param name="connectTimeout">The WMI connection timeout in seconds</param>
		/// <returns>A collection of <see cref="Win32_ThreadTrace"/>.</returns>
		public static IList<Win32_ThreadTrace> GetInstances(
			string computerName = ".",
			string filter = "",
			int connectTimeout = 20)
		{
	
			var instances = new List<Win32_ThreadTrace>();
			var scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
			scope.Connect();
			var wql = "select * from Win32_ThreadTrace";
			if (!string.IsNullOrEmpty(filter)) wql += " where " + filter;
			var query = new ObjectQuery(wql);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, 0, connectTimeout);
			foreach (ManagementObject queryObj in searcher.Get())
				instances.Add(new Win32_ThreadTrace(queryObj));
			return instances;
	
		}
	
	}

}
