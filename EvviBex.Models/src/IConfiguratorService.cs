/*
 * Defines the WCF contract for the configurator service: a connectivity test, applying or rolling
 * back a list of model objects, applying a configuration by portal id, and applying or removing
 * profiles. Because operations take IList<IModelData>, the serializer can only carry concrete
 * models listed as known types here. A model class left out of this list cannot cross the channel
 * inside that list.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace EvviBex.Models
{
	[ServiceContract]
	[ServiceKnownType(typeof(ModelData))]
	[ServiceKnownType(typeof(AudioData))]
	[ServiceKnownType(typeof(AutologinData))]
	[ServiceKnownType(typeof(ComputerNameData))]
	[ServiceKnownType(typeof(InternetBrowserWhitelistData))]
	[ServiceKnownType(typeof(KeyboardRemappingData))]
	[ServiceKnownType(typeof(NetworkConfigurationData))]
	[ServiceKnownType(typeof(ObvilixPlayerModel))]
	[ServiceKnownType(typeof(PortalConfigurationIdData))]
	[ServiceKnownType(typeof(ScreenCloneExtendData))]
	[ServiceKnownType(typeof(ScreenData))]
	[ServiceKnownType(typeof(ShellReplacementData))]
	[ServiceKnownType(typeof(TimeZoneData))]
	[ServiceKnownType(typeof(UpdatesData))]
	[ServiceKnownType(typeof(DesktopPersonalizationData))]
	[ServiceKnownType(typeof(WindowsFirewallModelData))]
	[ServiceKnownType(typeof(WindowsPowerPolicyData))]
	[ServiceKnownType(typeof(UnifiedWriteFilterData))]
	[ServiceKnownType(typeof(PowerShellData))]
    public interface IConfiguratorService
    {
        [OperationContract]
        bool TestConfiguratorService();

        [OperationContract]
        void ApplyConfiguration(IList<IModelData> configuration);

		[OperationContract]
		void RollbackConfiguration(IList<IModelData> configuration);

        [OperationContract]
        void ApplyConfigurationFromPortal(string configurationId);

		/// <summary>
		/// ApplyProfile and RemoveAppliedProfiles take no arguments, so what they act on is decided
		/// on the service side.
		/// </summary>
		[OperationContract]
		void ApplyProfile();

		[OperationContract]
		void RemoveAppliedProfiles();
    }
}
