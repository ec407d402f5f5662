/*
 * Enrollment request for a proxy: the same machine identity fields as an agent request, plus
 * setting groups for ConfigMgr, Active Directory and Mbam sources.
 */
using System;
namespace Obvilix.Core.ManagementServer.Dto.Proxy
{
    public class ProxyEnrollmentRequest
    {
        public string ComputerName { get; set; }
        public string CertificateThumbprint { get; set; }

        public string Manufacturer { get; set; }
        public string Model { get; set; }
        public string SerialNumber { get; set; }
        public string UserName { get; set; }
        public DateTime Date { get; set; }

        //ConfigMgr Specific
        public string ConfigMgrSiteCode { get; set; }
        /// <summary>
        /// Each group is plain strings; an unset group is simply left null.
        /// </summary>
        public string ConfigMgrSmsProvider { get; set; }
        public string ConfigMgrSqlDatabase { get; set; }
        public string ConfigMgrSqlServer { get; set; }

        //Active Directory Specific
        public string ADProxyDomain { get; set; }

        //Mbam Specific
        public string MbamAdminUri { get; set; }
        /// <summary>
        /// Mbam settings are an admin URI, a SQL server and two database names.
        /// </summary>
        public string MbamSqlServer { get; set; }
        public string MbamComplianceStatusDb { get; set; }
        public string MbamRecoveryHardwareDb { get; set; }
    }
}
