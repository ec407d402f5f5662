using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{

	/// <summary>Win32_PowerManagementEvent WMI class</summary>
	/// <remarks>Provides an abstract base class that represents a power event state change.  <PARAM name="SECURITY_DESCRIPTOR" type="real" base="array" variable="false"> <DESCRIPTION> Pointer to the SID for the user of the application. </DESCRIPTION> </PARAM>  <PARAM name="TIME_CREATED" type="real" base="uint64" variable="false"> <DESCRIPTION> Time that the event occurred. For details, see Event Tracing for Windows.  </DESCRIPTION> </PARAM>   <p>The following syntax is simplified from Managed Object Format (MOF) code and includes all of the defined properties.</p>  <code language="vb">[Abstract,  ProviderGuid("{c53b9e22-8499-4d2a-b34e-27a5336f4a80}",1)] class Win32_PowerManagementEvent {  };</code></remarks>
	public class Win32_PowerManagementEvent
	{
	
		/// <summary>Reference to the <see cref="ManagementObject"/> object.</summary>
		public ManagementObject ManagementObject { get; set; }
	
		/// <summary>Status or transition.  The enumeration for this property is defined in winnt.h. All values in the enumeration may not be used.</summary>
		public uint? EventType
		{
			get
			{
				return ManagementObject["EventType"] as uint?;
			}
			set
			{
				ManagementObject["EventType"] = value;
			}
		}
	
		/// <summary>OEM event code. This code is defined in winbase.h. All values in the enumeration may not be used.</summary>
		public uint? OEMEventCode
		{
			get
			{
				return ManagementObject["OEMEventCode"] as uint?;
			}
			set
			{
				ManagementObject["OEMEventCode"] = value;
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
	
		/// <summary>Initializes a new instance of the <see cref="Win32_PowerManagementEvent"/> class.</summary>
		/// <param name="obj">The <see cref="ManagementObject"/>.</param>
		public Win32_PowerManagementEvent(ManagementObject obj) { ManagementObject = obj; }
	
		/// <summary>Gets Win32_PowerManagementEvent instances.</summary>
		/// <param name="computerName">The computer name or ip address. For local computer enter a dot (.)</param>
		/// <param name="filter">An optional WQL filter statement. For example "Name = 'notepad.exe' or Name = 'cmd.exe'"</param>
		/// <param name="connectTimeout">The WMI connection timeout in seconds</param>
		/// <returns>A collection of <see cref="Win32_PowerManagementEvent"/>.</returns>
		public static IList<Win32_PowerManagementEvent> GetInstances(
			string computerName = ".",
			string filter = "",
			int connectTimeout = 20)
		{
	
			var instances = new List<Win32_PowerManagementEvent>();
			var scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
			scope.Connect();
			var wql = "select * from Win32_PowerManagementEvent";
			if (!string.IsNullOrEmpty(filter)) wql += " where " + filter;
			var query = new ObjectQuery(wql);
			using (var searcher = new ManagementObjectSearcher(scope, query))
			{
				searcher.Options.Timeout = new TimeSpan(0, 0, connectTimeout);
				using (var results = searcher.Get())
					foreach (ManagementObject queryObj in results)
						instances.Add(new Win32_PowerManagementEvent(queryObj));
			}
			return instances;
	
		}
	
	}

}
