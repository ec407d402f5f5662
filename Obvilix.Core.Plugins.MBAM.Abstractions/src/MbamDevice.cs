/*
 * Serializable pair of computer name and domain that prints as a dotted name.
 */
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.MBAM.Abstractions
{
	[DataContract]
	public class MbamDevice
	{
		[DataMember]
		public string ComputerName { get; set; }

		[DataMember]
		public string Domain { get; set; }

		public MbamDevice(string computerName, string domain)
		{
			ComputerName = computerName;
			Domain = domain;
		}

		public MbamDevice()
		{

		}

		/// <summary>
		/// For example, "PC01" and "corp" give "PC01.corp", and a null Domain gives "PC01.".
		/// </summary>
		public override string ToString()
		{
			return ComputerName + "." + Domain;
		}
	}
}
