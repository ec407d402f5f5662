using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{

	/// <summary>Win32_ComputerShutdownEvent WMI class</summary>
	/// <remarks>Computer shutdown information.  <PARAM name="MachineName" type="real" base="string" variable="false"> <DESCRIPTION> Name of the computer that generated the event. </DESCRIPTION> </PARAM>  <PARAM name="SECURITY_DESCRIPTOR" type="real" base="array" variable="false"> <DESCRIPTION> Pointer to the SID for the user of the application. </DESCRIPTION> </PARAM>  <PARAM name="TIME_CREATED" type="real" base="uint64" variable="false"> <DESCRIPTION> Time that the event occurred. For details, see Event Tracing for Windows.  </DESCRIPTION> </PARAM>  <PARAM name="Type" type="real" base="uint32" variable="false"> <DESCRIPTION> <P>Computer shutdown type. The following values are defined.</P>  <TABLE CELLPADDING="0" WIDTH="100%"><TR>  <TD valign="TOP"><P>0</P></TD>  <TD valign="TOP"><P>AppShutdown</P></TD>  </TR><TR>  <TD valign="TOP"><P>1</P></TD>  <TD valign="TOP"><P>AppStart</P></TD>  </TR><TR>  <TD valign="TOP"><P>2</P></TD>  <TD valign="TOP"><P>BootShutdown</P></TD>  </TR><TR>  <TD valign="TOP"><P>3</P></TD>  <TD valign="TOP"><P>BootStart</P></TD>  </TR><TR>  <TD valign="TOP"><P>4</P></TD>  <TD valign="TOP"><P>ServiceShutdown</P></TD>  </TR><TR>  <TD valign="TOP"><P>5</P></TD>  <TD valign="TOP"><P>ServiceStart</P></TD>  </TR></TABLE>  </DESCRIPTION> </PARAM>   <p>The following syntax is simplified from Managed Object Format (MOF) code and includes all of the defined properties.</p>  <code language="vb">[dynamic: ToInstance, Provider("WmiPerfInst"),  ProviderGuid("{9a6be5b1-cc0b-457b-83c3-52a07dfcbfa2}",2)] class Win32_ComputerShutdownEvent {  string    MachineName;  uint32    Type;  };</code></remarks>
	public class Win32_ComputerShutdownEvent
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

		/// <summary>
		/// Computer shutdown type. The following values are defined.
		/// 
		/// 0 - AppShutdown
		/// 
		/// 1 - AppStart
		/// 
		/// 2 - BootShutdown
		/// 
		/// 3 - BootStart
		/// 
		/// 4 - ServiceShutdown
		/// 
		/// 5 - ServiceStart</summary>
		public uint? Type
		{
			get
			{
				return ManagementObject["Type"] as uint?;
			}
			set
			{
				ManagementObject["Type"] = value;
			}
		}
	
		/// <summary>Initializes a new instance of the <see cref="Win32_ComputerShutdownEvent"/> class.</summary>
		/// <param name="obj">The <see cref="ManagementObject"/>.</param>
		public Win32_ComputerShutdownEvent(ManagementObject obj) { ManagementObject = obj; }
	
		/// <summary>Gets Win32_ComputerShutdownEvent instances.</summary>
		/// <param name="computerName">The computer name or ip address. For local computer enter a dot (.)</param>
		/// <param name="filter">An optional WQL filter statement. For example "Name = 'notepad.exe' or Name = 'cmd.exe'"</param>
		/// <param name="connectTimeout">The WMI connection timeout in seconds</param>
		/// <returns>A collection of <see cref="Win32_ComputerShutdownEvent"/>.</returns>
		public static IList<Win32_ComputerShutdownEvent> GetInstances(
			string computerName = ".",
			string filter = "",
			int connectTimeout = 20)
		{
	
			var instances = new List<Win32_ComputerShutdownEvent>();
			var scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
			scope.Connect();
			var wql = "select * from Win32_ComputerShutdownEvent";
			if (!string.IsNullOrEmpty(filter)) wql += " where " + filter;
			var query = new ObjectQuery(wql);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, 0, connectTimeout);
			foreach (ManagementObject queryObj in searcher.Get())
				instances.Add(new Win32_ComputerShutdownEvent(queryObj));
			return instances;
	
		}
	
	}

}
