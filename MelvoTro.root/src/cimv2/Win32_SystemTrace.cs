using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{

	/// <summary>Win32_SystemTrace WMI class</summary>
	/// <remarks>Provides an abstract base class for defining event trace session header. This class cannot be instantiated. For details on using a logging provider, see Event Tracing for Windows.  <PARAM name="SECURITY_DESCRIPTOR" type="real" base="array" variable="false"> <DESCRIPTION> Pointer to the SID for the user of the application. </DESCRIPTION> </PARAM>  <PARAM name="TIME_CREATED" type="real" base="uint64" variable="false"> <DESCRIPTION> Time that the event occurred. For details, see Event Tracing for Windows.  </DESCRIPTION> </PARAM>   <p>The following syntax is simplified from Managed Object Format (MOF) code and includes all of the defined properties.</p>  <code language="vb">[Abstract,  dynamic: ToInstance, Provider("WmiPerfInst"),  ProviderGuid("{abdaba00-1dc9-11d2-abdb-00805f99c7a0}")] class Win32_SystemTrace {  uint64    TIME_CREATED;  pointer    SECURITY_DESCRIPTOR;  };</code></remarks>
	public class Win32_SystemTrace
	{
	
		/// <summary>Reference to the <see cref="ManagementObject"/> object.</summary>
		public ManagementObject ManagementObject { get; set; }
	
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
	
		/// <summary>Initializes a new instance of the <see cref="Win32_SystemTrace"/> class.</summary>
		/// <param name="obj">The <see cref="ManagementObject"/>.</param>
		public Win32_SystemTrace(ManagementObject obj) { ManagementObject = obj; }
	
		/// <summary>Gets Win32_SystemTrace instances.</summary>
		/// <param name="computerName">The computer name or ip address. For local computer enter a dot (.)</param>
		/// <param name="filter">An optional WQL filter statement. For example "Name = 'notepad.exe' or Name = 'cmd.exe'"</param>
		/// <param name="connectTimeout">The WMI connection timeout in seconds</param>
		/// <returns>A collection of <see cref="Win32_SystemTrace"/>.</returns>
		public static IList<Win32_SystemTrace> GetInstances(
			string computerName = ".",
			string filter = "",
			int connectTimeout = 20)
		{
	
			var instances = new List<Win32_SystemTrace>();
			var scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
			scope.Connect();
			var wql = "select * from Win32_SystemTrace";
			if (!string.IsNullOrEmpty(filter)) wql += " where " + filter;
			var query = new ObjectQuery(wql);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, 0, connectTimeout);
			foreach (ManagementObject queryObj in searcher.Get())
				instances.Add(new Win32_SystemTrace(queryObj));
			return instances;
	
		}
	
	}

}
