using System.ComponentModel.DataAnnotations;

namespace Obvilix.EndpointInsights.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Site system role names used by SMS_SCI_SysResUse
    /// </summary>
    public enum SiteSystemRole
    {
        /// <summary>
        /// All Roles
        /// </summary>
        AllRoles = 0,
        /// <summary>
        /// AI Update Service Point
        /// </summary>
        [Display(Name = "AI Update Service Point")]
        AiUpdateServicePoint = 1,
        /// <summary>
        /// Data Warehouse Service Point
        /// </summary>
        [Display(Name = "Data Warehouse Service Point")]
        DataWarehouseServicePoint = 2,
        /// <summary>
        /// Cloud Management Gateway Connection Point
        /// </summary>
        [Display(Name = "Sms Cloud Proxy Connector")]
        SmsCloudProxyConnector = 3,
        /// <summary>
        /// Component Server
        /// </summary>
        [Display(Name = "SMS Component Server")]
        SmsComponentServer = 4,
        /// <summary>
        /// Distribution Point
        /// </summary>
        [Display(Name = "SMS Distribution Point")]
        SmsDistributionPoint = 5,
        /// <summary>
        /// Enrollment Service Point
        /// </summary>
        [Display(Name = "SMS DM Enrollment Service")]
        SmsDmEnrollmentService = 6,
        /// <summary>
        /// Device Management Point
        /// </summary>
        [Display(Name = "SMS Dmp Connector")]
        SmsDmpConnector = 7,
        /// <summary>
        /// Endpoint Protection Point
        /// </summary>
        [Display(Name = "SMS Endpoint Protection Point")]
        SmsEndpointProtectionPoint = 8,
        /// <summary>
        /// Enrollment Proxy Point
        /// </summary>
        [Display(Name = "SMS Enrollment Server")]
        SmsEnrollmentServer = 9,
        /// <summary>
        /// Enrollment Server
        /// </summary>
        [Display(Name = "SMS Enrollment Web Site")]
        SmsEnrollmentWebSite = 10,
        /// <summary>
        /// Fallback Site Point
        /// </summary>
        [Display(Name = "SMS Fallback Status Point")]
        SmsFallbackStatusPoint = 11,
        /// <summary>
        /// Management Point
        /// </summary>
        [Display(Name = "SMS Management Point")]
        SmsManagementPoint = 12,
        /// <summary>
        /// Notification Server
        /// </summary>
        [Display(Name = "SMS Notification Server")]
        SmsNotificationServer = 13,
        /// <summary>
        /// SMS Provider
        /// </summary>
        [Display(Name = "SMS Provider")]
        SmsProvider = 14,
        /// <summary>
        /// Site Server
        /// </summary>
        [Display(Name = "SMS Site Server")]
        SmsSiteServer = 15,
        /// <summary>
        /// Site System
        /// </summary>
        [Display(Name = "SMS Site System")]
        SmsSiteSystem = 16,
        /// <summary>
        /// Software Update Point
        /// </summary>
        [Display(Name = "SMS Software Update Point")]
        SmsSoftwareUpdatePoint = 17,
        /// <summary>
        /// SQL Server
        /// </summary>
        [Display(Name = "SMS SQL Server")]
        SmsSqlServer = 18,
        /// <summary>
        /// Reporting Services Site System
        /// </summary>
        [Display(Name = "SMS SRS Reporting Point")]
        SmsSrsReportingPoint = 19,
        /// <summary>
        /// State Migration Point
        /// </summary>
        [Display(Name = "SMS State Migration Point")]
        SmsStateMigrationPoint = 20,
        /// <summary>
        /// Other or Unknown
        /// </summary>
        [Display(Name = "Other or Unknown")]
        OtherOrUnknown = 21
    }
}
