/*
 * Names of the core parameters the MBAM plugin reads. Each constant's value equals its own
 * identifier.
 */
namespace Obvilix.Core.Plugins.MBAM.Abstractions
{
	/// <summary>
	/// Obvilix.Core "CoreParameters"
	/// </summary>
	public static class CoreParameters
	{
		/// <summary>
		/// These serve as input-parameter keys in the plugin interface.
		/// </summary>
		public const string MbamComplianceStatusDatabase = "MbamComplianceStatusDatabase";
		public const string MbamRecoveryAndHardwareDatabase = "MbamRecoveryAndHardwareDatabase";
		public const string MbamAdministrationUri = "MbamAdministrationUri";
	}
}
