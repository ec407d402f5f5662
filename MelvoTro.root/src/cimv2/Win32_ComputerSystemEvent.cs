using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{

	/// <summary>Win32_ComputerSystemEvent WMI class</summary>
	/// <remarks>Contains computer boot information.  <PARAM name="MachineName" type="real" base="string" variable="false"> <DESCRIPTION> Name of the computer that generated the event. </DESCRIPTION> </PARAM>  <PARAM name="SECURITY_DESCRIPTOR" type="real" base="array" variable="false"> <DESCRIPTION> Pointer to the SID for the user of the application. </DESCRIPTION> </PARAM>  <PARAM name="TIME_CREATED" type="real" base="uint64" variable="false"> <DESCRIPTION> Time that the event occurred. For details, see Event Tracing for Windows.  </DESCRIPTION> </PARAM>   <p>The following syntax is simplified from Managed Object Format (MOF) code and includes all of the defined properties.</p>  <code language="vb">[dynamic: ToInstance, Provider("WmiPerfInst"),  ProviderGuid("{9a6be5b1-cc0b-457b-83c3-52a07dfcbfa2}",1)] class Win32_ComputerSystemEvent {  string    MachineName;  };</code></remarks>
	public class Win32_ComputerSystemEvent
	{
	
		/// <summary>Reference to the <see cref="ManagementObject"/> object.</summary>
		public ManagementObject ManagementObject { get; set; }
	
		/// <summary>Name of the computer that generated the event.</summary>
		public string MachineName
		{
			get
			{
				return ManagementObject["MachineName"] as string;
			}
			set
			{
				ManagementObject["MachineName"] = value;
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
	
		/// <summary>Initializes a new instance of the <see cref="Win32_ComputerSystemEvent"/> class.</summary>
		/// <param name="obj">The <see cref="ManagementObject"/>.</param>
		public Win32_ComputerSystemEvent(ManagementObject obj) { ManagementObject = obj; }
	
		/// <summary>Gets Win32_ComputerSystemEvent instances.</summary>
		/// <param name="computerName">The computer name or ip address. For local computer enter a dot (.)</param>
		/// <param name="filter">An optional WQL filter statement. For example "Name = 'notepad.exe' or Name = 'cmd.exe'"</param>
		/// <param name="connectTimeout">The WMI connection timeout in seconds</param>
		/// <returns>A collection of <see cref="Win32_ComputerSystemEvent"/>.</returns>
		public static IList<Win32_ComputerSystemEvent> GetInstances(
			string computerName = ".",
			string filter = "",
			int connectTimeout = 20)
		{
	
			var instances = new List<Win32_ComputerSystemEvent>();
			var scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
			scope.Connect();
			var wql = "select * from Win32_ComputerSystemEvent";
			if (!string.IsNullOrEmpty(filter)) wql += " where " + filter;
			var query = new ObjectQuery(wql);
			using (var searcher = new ManagementObjectSearcher(scope, query))
			{
				searcher.Options.Timeout = new TimeSpan(0, 0, connectTimeout);
				using (var results = searcher.Get())
					foreach (ManagementObject queryObj in results)
						instances.Add(new Win32_ComputerSystemEvent(queryObj));
			}
			return instances;
	
		}
	
	}

}
