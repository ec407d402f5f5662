/*
 * Declares the MBAM plugin contract under the plugin name "MBAM", with one action that tests a
 * service connection from five string inputs.
 */
using System.Threading.Tasks;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Licensing.DataStructures;

namespace Obvilix.Core.Plugins.MBAM.Abstractions
{
	[Plugin("MBAM")]
	public interface IMbamPlugin : IObvilixServerPluginInterface
	{
		/// <summary>
		/// Three input keys come from CoreParameters and two are literal strings, so the keys here
		/// must stay equal to those constant values.
		/// </summary>
		[Action(LicenseType.All, Name = Actions.TestMbamServiceConnection, HideFromBuilderAction = true, ServiceConnectionTest = true)]
		Task TestMbamServiceConnection(
				[InputParameter(CoreParameters.MbamAdministrationUri)]string mbamAdministrationUri,
				[InputParameter("SqlServer")]string sqlServer,
				[InputParameter(CoreParameters.MbamRecoveryAndHardwareDatabase)]string mbamRecoveryAndHardwareDatabase,
				[InputParameter(CoreParameters.MbamComplianceStatusDatabase)]string mbamComplianceStatusDatabase,
				[InputParameter("ProxyCertificate")]string proxyCertificate
			);
	}
}
