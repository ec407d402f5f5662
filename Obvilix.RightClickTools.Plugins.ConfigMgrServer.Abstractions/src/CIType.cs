namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    public enum CIType
    {
        /// <summary>
        /// Types are suggested in CCM DCM_CIRefSettings documentation
        /// </summary>
        SoftwareUpdate = 1,
        Baseline = 2,
        OperatingSystem = 3,
        BusinessPolicy = 4,
        Application = 5,
        Driver = 6,
        OtherConfigurationItem = 7,
        SoftwareUpdateBundle = 8,
        SoftwareUpdateAuthorizationList = 9,
        AppModel = 10,
        GlobalSetting = 11,
        GlobalExpression = 13,
        Platform = 14,
        /// <summary>
        /// CM_CIRefSetting type values 15-20 exist to maintain backward compatibility. In CM12 these object types will not be used.
        /// </summary>
        DeploymentType = 21,
        DeploymentTechnology = 25,
        HostingTechnology = 26,
        InstallTechnology = 27,
        AbstractConfigurationItem = 28
    }
}
