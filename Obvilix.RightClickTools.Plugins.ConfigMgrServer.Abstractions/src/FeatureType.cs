/*
 * Feature kinds where only Application is set, to 1, and each later member counts up from it, so
 * ConfigurationPolicy is 11.
 */
namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    public enum FeatureType
    {
        Application = 1,
        Program,
        MobileProgram,
        Script,
        SoftwareUpdate,
        Baseline,
        TaskSequence,
        ContentDistribution,
        DistributionPointGroup,
        DistributionPointHealth,
        ConfigurationPolicy
    }
}
