using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{

	/// <summary>Win32_ProcessStopTrace WMI class</summary>
	/// <remarks>Represents a process stop activity that is logged by event tracing for Windows.  <PARAM name="ExitStatus" type="real" base="uint32" variable="false"> <DESCRIPTION> NT exit code of the process. </DESCRIPTION> </PARAM>  <PARAM name="ParentProcessID" type="real" base="uint32" variable="false"> <DESCRIPTION> Process identifier of the parent process. </DESCRIPTION> </PARAM>  <PARAM name="ProcessID" type="real" base="uint32" variable="false"> <DESCRIPTION> Unique process identifier. </DESCRIPTION> </PARAM>  <PARAM name="ProcessName" type="real" base="string" variable="false"> <DESCRIPTION> Name of the process that generated the event. </DESCRIPTION> </PARAM>  <PARAM name="SECURITY_DESCRIPTOR" type="real" base="array" variable="false"> <DESCRIPTION> Pointer to the SID for the user of the application. </DESCRIPTION> </PARAM>  <PARAM name="SessionID" type="real" base="uint32" variable="false"> <DESCRIPTION> Session identifier for the terminal session in which the event occurred. </DESCRIPTION> </PARAM>  <PARAM name="Sid" type="real" base="array" variable="false"> <DESCRIPTION> Pointer to a security identifier (SID) of the user of the application. </DESCRIPTION> </PARAM>  <PARAM name="TIME_CREATED" type="real" base="uint64" variable="false"> <DESCRIPTION> Time that the event occurred. For details, see Event Tracing for Windows.  </DESCRIPTION> </PARAM>   <p>The following syntax is simplified from Managed Object Format (MOF) code and includes all of the defined properties.</p>  <code language="vb">[  dynamic: ToInstance, Provider("WmiPerfInst"),  ProviderGuid("{3d6fa8d0-fe05-11d0-9dda-00c04fd7ba7c}",1002)] class Win32_ProcessStopTrace : Win32_ProcessTrace {  uint32    ExitStatus;  };</code></remarks>
	public class Win32_ProcessStopTrace
	{
	
		/// <summary>Reference to the <see cref="ManagementObject"/> object.</summary>
		public ManagementObject ManagementObject { get; set; }
	
		/// <summary>NT exit code of the process.</summary>
		public uint? ExitStatus
		{
			get
			{
				return ManagementObject["ExitStatus"] as uint?;
			}
			set
			{
				ManagementObject["ExitStatus"] = value;
			}
		}
	
		/// <summary>Process identifier of the parent process.</summary>
		public uint? ParentProcessID
		{
			get
			{
				return ManagementObject["ParentProcessID"] as uint?;
			}
			set
			{
				ManagementObject["ParentProcessID"] = value;
			}
		}
	
		/// <summary>Unique process identifier.</summary>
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
	
		/// <summary>Name of the process that generated the event.</summary>
		public string ProcessName
		{
			get
			{
				return ManagementObject["ProcessName"] as string;
			}
			set
			{
				ManagementObject["ProcessName"] = value;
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
	
		/// <summary>Session identifier for the terminal session in which the event occurred.</summary>
		public uint? SessionID
		{
			get
			{
				return ManagementObject["SessionID"] as uint?;
			}
			set
			{
				ManagementObject["SessionID"] = value;
			}
		}
	
		/// <summary>Pointer to a security identifier (SID) of the user of the application.</summary>
		public byte?[] Sid
		{
			get
			{
				return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["Sid"]);
			}
			set
			{
				ManagementObject["Sid"] = value;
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
	
		/// <summary>Initializes a new instance of the <see cref="Win32_ProcessStopTrace"/> class.</summary>
		/// <param name="obj">The <see cref="ManagementObject"/>.</param>
		public Win32_ProcessStopTrace(ManagementObject obj) { ManagementObject = obj; }
	
		/// <summary>Gets Win32_ProcessStopTrace instances.</summary>
		/// <param name="computerName">The computer name or ip address. For local computer enter a dot (.)</param>
		/// <param name="filter">An optional WQL filter statement. For example "Name = 'notepad.exe' or Name = 'cmd.exe'"</param>
		/// <param name="connectTimeout">The WMI connection timeout in seconds</param>
		/// <returns>A collection of <see cref="Win32_ProcessStopTrace"/>.</returns>
		public static IList<Win32_ProcessStopTrace> GetInstances(
			string computerName = ".",
			string filter = "",
			int connectTimeout = 20)
		{
	
			var instances = new List<Win32_ProcessStopTrace>();
			var scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
			scope.Connect();
			var wql = "select * from Win32_ProcessStopTrace";
			if (!string.IsNullOrEmpty(filter)) wql += " where " + filter;
			var query = new ObjectQuery(wql);
			using (var searcher = new ManagementObjectSearcher(scope, query))
			{
				searcher.Options.Timeout = new TimeSpan(0, 0, connectTimeout);
				using (var results = searcher.Get())
				{
					foreach (ManagementObject queryObj in results)
						instances.Add(new Win32_ProcessStopTrace(queryObj));
				}
			}
			return instances;
	
		}
	
	}

}
