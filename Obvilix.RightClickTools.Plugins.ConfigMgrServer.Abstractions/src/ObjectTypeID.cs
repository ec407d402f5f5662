namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Defines the ObjectTypeID
    /// </summary>
    public enum ObjectTypeID : uint
    {
        /// <summary>
        /// SMS_AntimalwarePolicy
        /// </summary>
        AntimalwarePolicy = 47,
        /// <summary>
        /// SMS_ApplicationLatest
        /// </summary>
        Application = 31,
        /// <summary>
        /// SMS_BootImagePackage
        /// </summary>
        BootImage = 19,
        /// <summary>
        /// SMS_BoundaryGroup
        /// </summary>
        BoundaryGroup = 46,
        /// <summary>
        /// SMS_ClientSettings
        /// </summary>
        ClientSettings = 38,
        /// <summary>
        /// SMS_ConfigurationItemLatest
        /// </summary>
        ConfigurationItem = 11,
        /// <summary>
        /// SMS_ConfigurationPolicy
        /// </summary>
        ConfigurationPolicy = 48,
        /// <summary>
        /// SMS_DeploymentPackage
        /// </summary>
        DeploymentPackage = 24,
        /// <summary>
        /// SMS_DistributionPointGroup
        /// </summary>
        DistributionPointGroup = 43,
        /// <summary>
        /// SMS_DistributionPoint
        /// </summary>
        DistributionPoint = 42,
        /// <summary>
        /// SMS_DriverPackage
        /// </summary>
        DriverPackage = 23,
        /// <summary>
        /// SMS_GlobalCondition
        /// </summary>
        GlobalCondition = 32,
        /// <summary>
        /// SMS_ImagePackage
        /// </summary>
        OSImage = 18,
        /// <summary>
        /// SMS_MigrationJob
        /// </summary>
        MigrationJob = 41,
        /// <summary>
        /// SMS_OperatingSystemInstallPackage
        /// </summary>
        OSInstallPackage = 14,
        /// <summary>
        /// SMS_Package
        /// </summary>
        Package = 2,
        /// <summary>
        /// SMS_Query
        /// </summary>
        Query = 7,
        /// <summary>
        /// SMS_Site
        /// </summary>
        Site = 6,
        /// <summary>
        /// SMS_AuthorizationList
        /// </summary>
        SoftwareUpdateGroup = 34,
        /// <summary>
        /// SMS_TaskSequencePackage
        /// </summary>
        TaskSequence = 20
    }
}
