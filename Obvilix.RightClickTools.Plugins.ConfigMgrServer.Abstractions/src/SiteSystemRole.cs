using System.ComponentModel.DataAnnotations;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    ///     Defines the site system roles for Configuration Manager
    /// </summary>
    public enum SiteSystemRole
    {
        /// <summary>
        ///     Undefined site system role, generally requires a secondary query to refine
        /// </summary>
        AllRoles,

        /// <summary>
        ///     The role for AI Update Service Point
        /// </summary>
        [Display(Name = "AI Update Service Point")]
        AiUpdateServicePoint,

        /// <summary>
        ///     The role for the Data Warehouse Service Point
        /// </summary>
        [Display(Name = "Data Warehouse Service Point")]
        DataWarehouseServicePoint,

        /// <summary>
        ///     The role for SMS Cloud Proxy Connector
        /// </summary>
        [Display(Name = "Sms Cloud Proxy Connector")]
        SmsCloudProxyConnector,

        /// <summary>
        ///     The role for SMS Component Server
        /// </summary>
        [Display(Name = "SMS Component Server")]
        SmsComponentServer,

        /// <summary>
        ///     The role for SMS Distribution Point
        /// </summary>
        [Display(Name = "SMS Distribution Point")]
        SmsDistributionPoint,

        /// <summary>
        ///     The role for SMS DM Enrollment Service
        /// </summary>
        [Display(Name = "SMS DM Enrollment Service")]
        SmsDmEnrollmentService,

        /// <summary>
        ///     The role for SMS Dmp Connector
        /// </summary>
        [Display(Name = "SMS Dmp Connector")]
        SmsDmpConnector,

        /// <summary>
        ///     The role for SMS Endpoint Protection Point
        /// </summary>
        [Display(Name = "SMS Endpoint Protection Point")]
        SmsEndpointProtectionPoint,

        /// <summary>
        ///     The role for SMS Enrollment Server
        /// </summary>
        [Display(Name = "SMS Enrollment Server")]
        SmsEnrollmentServer,

        /// <summary>
        ///     The role for SMS Enrollment Web Site
        /// </summary>
        [Display(Name = "SMS Enrollment Web Site")]
        SmsEnrollmentWebSite,

        /// <summary>
        ///     The role for SMS Fallback Status Point
        /// </summary>
        [Display(Name = "SMS Fallback Status Point")]
        SmsFallbackStatusPoint,

        /// <summary>
        ///     The role for SMS Management Point
        /// </summary>
        [Display(Name = "SMS Management Point")]
        SmsManagementPoint,

        /// <summary>
        ///     The role for SMS Notification Server
        /// </summary>
        [Display(Name = "SMS Notification Server")]
        SmsNotificationServer,

        /// <summary>
        ///     The role for SMS Provider
        /// </summary>
        [Display(Name = "SMS Provider")]
        SmsProvider,

        /// <summary>
        ///     The role for SMS Site Server
        /// </summary>
        [Display(Name = "SMS Site Server")]
        SmsSiteServer,

        /// <summary>
        ///     The role for SMS Site System
        /// </summary>
        [Display(Name = "SMS Site System")]
        SmsSiteSystem,

        /// <summary>
        ///     The role for SMS Software Update Point
        /// </summary>
        [Display(Name = "SMS Software Update Point")]
        SmsSoftwareUpdatePoint,

        /// <summary>
        ///     The role for SMS SQL Server
        /// </summary>
        [Display(Name = "SMS SQL Server")]
        SmsSqlServer,

        /// <summary>
        ///     The role for SMS SRS Reporting Point
        /// </summary>
        [Display(Name = "SMS SRS Reporting Point")]
        SmsSrsReportingPoint,

        /// <summary>
        ///     The role for SMS Sate Migration Point
        /// </summary>
        [Display(Name = "SMS State Migration Point")]
        SmsStateMigrationPoint,

        /// <summary>
        ///     For a role not otherwise specified
        /// </summary>
        [Display(Name = "Other or Unknown")]
        OtherOrUnknown
    }
}
