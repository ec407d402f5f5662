using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{

	/// <summary>Win32_ThreadStartTrace WMI class</summary>
	/// <remarks>Represents a thread start activity that is captured by event tracing for Windows.  <PARAM name="ProcessID" type="real" base="uint32" variable="false"> <DESCRIPTION> Unique identifier of the process that owns the thread. </DESCRIPTION> </PARAM>  <PARAM name="SECURITY_DESCRIPTOR" type="real" base="array" variable="false"> <DESCRIPTION> Pointer to the SID for the user of the application. </DESCRIPTION> </PARAM>  <PARAM name="StackBase" type="real" base="uint64" variable="false"> <DESCRIPTION> Kernel mode stack base for the thread. </DESCRIPTION> </PARAM>  <PARAM name="StackLimit" type="real" base="uint64" variable="false"> <DESCRIPTION> Kernel mode stack limit for the thread. </DESCRIPTION> </PARAM>  <PARAM name="StartAddr" type="real" base="uint64" variable="false"> <DESCRIPTION> Thread start address. </DESCRIPTION> </PARAM>  <PARAM name="ThreadID" type="real" base="uint32" variable="false"> <DESCRIPTION> Thread identifier. </DESCRIPTION> </PARAM>  <PARAM name="TIME_CREATED" type="real" base="uint64" variable="false"> <DESCRIPTION> Time that the event occurred. For details, see Event Tracing for Windows.  </DESCRIPTION> </PARAM>  <PARAM name="UserStackBase" type="real" base="uint64" variable="false"> <DESCRIPTION> User mode stack base for the thread. </DESCRIPTION> </PARAM>  <PARAM name="UserStackLimit" type="real" base="uint64" variable="false"> <DESCRIPTION> User mode stack limit for the thread. </DESCRIPTION> </PARAM>  <PARAM name="WaitMode" type="real" base="uint32" variable="false"> <DESCRIPTION> Wait mode of the thread.  </DESCRIPTION> </PARAM>  <PARAM name="Win32StartAddr" type="real" base="uint64" variable="false"> <DESCRIPTION> Win32 start address for the thread. </DESCRIPTION> </PARAM>   <p>The following syntax is simplified from Managed Object Format (MOF) code and includes all of the defined properties.</p>  <code language="vb">[  dynamic: ToInstance, Provider("WmiPerfInst"),  ProviderGuid("{3d6fa8d1-fe05-11d0-9dda-00c04fd7ba7c}",1001)] class Win32_ThreadStartTrace : Win32_SystemTrace {  Int32    WaitMode;  uint32    ProcessID;  uint32    ThreadID;  uint64    Win32StartAddr;  uint64    StackBase;  uint64    StackLimit;  uint64    UserStackBase;  uint64    UserStackLimit;  uint64    StartAddr;  };</code></remarks>
	public class Win32_ThreadStartTrace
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
	
		/// <summary>Kernel mode stack base for the thread.</summary>
		public ulong? StackBase
		{
			get
			{
				return ManagementObject["StackBase"] as ulong?;
			}
			set
			{
				ManagementObject["StackBase"] = value;
			}
		}
	
		/// <summary>Kernel mode stack limit for the thread.</summary>
		public ulong? StackLimit
		{
			get
			{
				return ManagementObject["StackLimit"] as ulong?;
			}
			set
			{
				ManagementObject["StackLimit"] = value;
			}
		}
	
		/// <summary>Thread start address.</summary>
		public ulong? StartAddr
		{
			get
			{
				return ManagementObject["StartAddr"] as ulong?;
			}
			set
			{
				ManagementObject["StartAddr"] = value;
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
	
		/// <summary>User mode stack base for the thread.</summary>
		public ulong? UserStackBase
		{
			get
			{
				return ManagementObject["UserStackBase"] as ulong?;
			}
			set
			{
				ManagementObject["UserStackBase"] = value;
			}
		}
	
		/// <summary>User mode stack limit for the thread.</summary>
		public ulong? UserStackLimit
		{
			get
			{
				return ManagementObject["UserStackLimit"] as ulong?;
			}
			set
			{
				ManagementObject["UserStackLimit"] = value;
			}
		}
	
		/// <summary>Wait mode of the thread.</summary>
		public uint? WaitMode
		{
			get
			{
				return ManagementObject["WaitMode"] as uint?;
			}
			set
			{
				ManagementObject["WaitMode"] = value;
			}
		}
	
		/// <summary>Win32 start address for the thread.</summary>
		public ulong? Win32StartAddr
		{
			get
			{
				return ManagementObject["Win32StartAddr"] as ulong?;
			}
			set
			{
				ManagementObject["Win32StartAddr"] = value;
			}
		}
	
		/// <summary>Initializes a new instance of the <see cref="Win32_ThreadStartTrace"/> class.</summary>
		/// <param name="obj">The <see cref="ManagementObject"/>.</param>
		public Win32_ThreadStartTrace(ManagementObject obj) { ManagementObject = obj; }
	
		/// <summary>Gets Win32_ThreadStartTrace instances.</summary>
		/// <param name="computerName">The computer name or ip address. For local computer enter a dot (.)</param>
		/// <param name="filter">An optional WQL filter statement. For example "Name = 'notepad.exe' or Name = 'cmd.exe'"</param>
		/// <param name="connectTimeout">The WMI connection timeout in seconds</param>
		/// <returns>A collection of <see cref="Win32_ThreadStartTrace"/>.</returns>
		public static IList<Win32_ThreadStartTrace> GetInstances(
			string computerName = ".",
			string filter = "",
			int connectTimeout = 20)
		{
	
			var instances = new List<Win32_ThreadStartTrace>();
			var scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
			scope.Connect();
			var wql = "select * from Win32_ThreadStartTrace";
			if (!string.IsNullOrEmpty(filter)) wql += " where " + filter;
			var query = new ObjectQuery(wql);
			using (var searcher = new ManagementObjectSearcher(scope, query))
			{
				searcher.Options.Timeout = new TimeSpan(0, 0, connectTimeout);
				using (var results = searcher.Get())
					foreach (ManagementObject queryObj in results)
						instances.Add(new Win32_ThreadStartTrace(queryObj));
			}
			return instances;
	
		}
	
	}

}
