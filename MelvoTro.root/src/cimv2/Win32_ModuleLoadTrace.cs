using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{

	/// <summary>Win32_ModuleLoadTrace WMI class</summary>
	/// <remarks>Represents a module load activity that is captured by Event Tracing for Windows.  <PARAM name="DefaultBase" type="real" base="uint64" variable="false"> <DESCRIPTION> Default start base address of the module in the process virtual address space. </DESCRIPTION> </PARAM>  <PARAM name="FileName" type="real" base="string" variable="false"> <DESCRIPTION> Full path to the file containing the module. </DESCRIPTION> </PARAM>  <PARAM name="ImageBase" type="real" base="uint64" variable="false"> <DESCRIPTION> Start base address of the module in the process virtual address space.  </DESCRIPTION> </PARAM>  <PARAM name="ImageChecksum" type="real" base="uint32" variable="false"> <DESCRIPTION> Checksum value from the module header. </DESCRIPTION> </PARAM>  <PARAM name="ImageSize" type="real" base="uint64" variable="false"> <DESCRIPTION> Size of the image for the module file. </DESCRIPTION> </PARAM>  <PARAM name="ProcessID" type="real" base="uint32" variable="false"> <DESCRIPTION> Unique process identifier. </DESCRIPTION> </PARAM>  <PARAM name="SECURITY_DESCRIPTOR" type="real" base="array" variable="false"> <DESCRIPTION> Pointer to the SID for the user of the application. </DESCRIPTION> </PARAM>  <PARAM name="TimeDateStamp" type="real" base="uint32" variable="false"> <DESCRIPTION> Time and date when the EXE or DLL file was created.   </DESCRIPTION> </PARAM>  <PARAM name="TIME_CREATED" type="real" base="uint64" variable="false"> <DESCRIPTION> Time that the event occurred. For details, see Event Tracing for Windows. </DESCRIPTION> </PARAM>   <p>The following syntax is simplified from Managed Object Format (MOF) code and includes all of the defined properties.</p>  <code language="vb">[dynamic: ToInstance, Provider("WmiPerfInst"),  ProviderGuid("{3d6fa8d1-fe05-11d0-9dda-00c04fd7ba7c}",10)] class Win32_ModuleLoadTrace : Win32_ModuleTrace {  uint32    ProcessID;  uint64    ImageBase;  uint64    ImageSize;  uint32    TimeDateStamp;  uint32    ImageChecksum;  uint64    DefaultBase;  string    FileName;  };</code></remarks>
	public class Win32_ModuleLoadTrace
	{
	
		/// <summary>Reference to the <see cref="ManagementObject"/> object.</summary>
		public ManagementObject ManagementObject { get; set; }
	
		/// <summary>Default start base address of the module in the process virtual address space.</summary>
		public ulong? DefaultBase
		{
			get
			{
				return ManagementObject["DefaultBase"] as ulong?;
			}
			set
			{
				ManagementObject["DefaultBase"] = value;
			}
		}
	
		/// <summary>Full path to the file containing the module.</summary>
		public string FileName
		{
			get
			{
				return ManagementObject["FileName"] as string;
			}
			set
			{
				ManagementObject["FileName"] = value;
			}
		}
	
		/// <summary>Start base address of the module in the process virtual address space.</summary>
		public ulong? ImageBase
		{
			get
			{
				return ManagementObject["ImageBase"] as ulong?;
			}
			set
			{
				ManagementObject["ImageBase"] = value;
			}
		}
	
		/// <summary>Checksum value from the module header.</summary>
		public uint? ImageChecksum
		{
			get
			{
				return ManagementObject["ImageChecksum"] as uint?;
			}
			set
			{
				ManagementObject["ImageChecksum"] = value;
			}
		}
	
		/// <summary>Size of the image for the module file.</summary>
		public ulong? ImageSize
		{
			get
			{
				return ManagementObject["ImageSize"] as ulong?;
			}
			set
			{
				ManagementObject["ImageSize"] = value;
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
	
		/// <summary>Time and date when the EXE or DLL file was created.</summary>
		public uint? TimeDateStamp
		{
			get
			{
				return ManagementObject["TimeDateStamp"] as uint?;
			}
			set
			{
				ManagementObject["TimeDateStamp"] = value;
			}
		}
	
		/// <summary>Initializes a new instance of the <see cref="Win32_ModuleLoadTrace"/> class.</summary>
		/// <param name="obj">The <see cref="ManagementObject"/>.</param>
		public Win32_ModuleLoadTrace(ManagementObject obj) { ManagementObject = obj; }
	
		/// <summary>Gets Win32_ModuleLoadTrace instances.</summary>
		/// <param name="computerName">The computer name or ip address. For local computer enter a dot (.)</param>
		/// <param name="filter">An optional WQL filter statement. For example "Name = 'notepad.exe' or Name = 'cmd.exe'"</param>
		/// <param name="connectTimeout">The WMI connection timeout in seconds</param>
		/// <returns>A collection of <see cref="Win32_ModuleLoadTrace"/>.</returns>
		public static IList<Win32_ModuleLoadTrace> GetInstances(
			string computerName = ".",
			string filter = "",
			int connectTimeout = 20)
		{
	
			var instances = new List<Win32_ModuleLoadTrace>();
			var scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
			scope.Connect();
			var wql = "select * from Win32_ModuleLoadTrace";
			if (!string.IsNullOrEmpty(filter)) wql += " where " + filter;
			var query = new ObjectQuery(wql);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, 0, connectTimeout);
			foreach (ManagementObject queryObj in searcher.Get())
				instances.Add(new Win32_ModuleLoadTrace(queryObj));
			return instances;
	
		}
	
	}

}
