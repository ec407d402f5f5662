/*
 * Describes a connected gateway agent: its connection ID, certificate, host names, domain, IP
 * address and version.
 */
#region using

using System;

#endregion

namespace Obvilix.RightClickTools.Dto
{
	public class ObvilixGatewayAgentDto
	{
		public string AgentConnectionID { get; set; }
		public string Certificate { get; set; }
		public string ComputerName { get; set; }
		public string FQDN { get; set; }
		public string ComputerDomain { get; set; }
		public string IPAddress { get; set; }
		public Version Version { get; set; }
	}
}
