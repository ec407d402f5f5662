/*
 * Deployment feature kinds numbered 1 to 11 in the same order as FeatureType, plus
 * AbstractConfigurationItem at 28, which FeatureType lacks; 0 matches no member.
 */
namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    public enum DeploymentFeatureType
    {
        Application = 1,
        Program = 2,
        MobileProgram = 3,
        Script = 4,
        SoftwareUpdate = 5,
        Baseline = 6,
        TaskSequence = 7,
        ContentDistribution = 8,
        DistributionPointGroup = 9,
        DistributionPointHealth = 10,
        ConfigurationPolicy = 11,
        AbstractConfigurationItem = 28
    }
}
