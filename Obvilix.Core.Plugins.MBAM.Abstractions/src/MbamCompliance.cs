/*
 * Serializable record of one computer's compliance index, with an optional domain; each
 * constructor sets a different subset of the three data members.
 */
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.MBAM.Abstractions
{
	[DataContract]
	public class MbamCompliance
	{
		[DataMember]
		public string ComputerName { get; set; }

		[DataMember]
		public string Domain { get; set; }

		[DataMember]
		public int ComplianceIndex { get; set; }

		/// <summary>
		/// Leaves Domain null.
		/// </summary>
		public MbamCompliance(string computerName, int complanceIndex)
		{
			ComputerName = computerName;
			ComplianceIndex = complanceIndex;
		}

		public MbamCompliance(string computerName, string domain, int complanceIndex)
		{
			ComputerName = computerName;
			Domain = domain;
			ComplianceIndex = complanceIndex;
		}

		public MbamCompliance()
		{

		}

		/// <summary>
		/// Returns only the computer name, so two records that differ only by Domain print the
		/// same.
		/// </summary>
		public override string ToString()
		{
			return ComputerName;
		}
	}
}
