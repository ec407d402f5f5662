using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.sms.site
{
    /// <summary>
    /// This is the class that represents the deployment used by the automatic deployment rule.
    /// </summary>
    public class SMS_AutoDeployment
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>V2 Indicates whether this Auto Deployment rule is enabled, if set to True.Also, the rule is not enabled if set to False. A disabled rule is not run by the evaluations. These evaluations are run based on the schedule property values in this class.</summary>
        public bool? AutoDeploymentEnabled
        {
            get
            { return ManagementObject["AutoDeploymentEnabled"] as bool?; }
            set { ManagementObject["AutoDeploymentEnabled"] = value; }
        }

        /// <summary>Identifies a specific deployment for this rule.</summary>
        public Int32? AutoDeploymentID
        {
            get
            { return ManagementObject["AutoDeploymentID"] as Int32?; }
            set { ManagementObject["AutoDeploymentID"] = value; }
        }

        /// <summary>V2 option that allows customers to set options for this rule separately. These options can then be applied to each deployment created by the rule. Currently, these options include maintenance window handling options and remote restart options.</summary>
        public string AutoDeploymentProperties
        {
            get
            { return ManagementObject["AutoDeploymentProperties"] as string; }
            set { ManagementObject["AutoDeploymentProperties"] = value; }
        }

        /// <summary>Indicates the target collection ID for the rule.</summary>
        public string CollectionID
        {
            get
            { return ManagementObject["CollectionID"] as string; }
            set { ManagementObject["CollectionID"] = value; }
        }

        /// <summary>Specifies the SDMPackageDigest of a template that defines the SDMPackage properties, such as download source location, of each Automatically-created software update package. If unspecified, no template is used for the packages.</summary>
        public string ContentTemplate
        {
            get
            { return ManagementObject["ContentTemplate"] as string; }
            set { ManagementObject["ContentTemplate"] = value; }
        }

        /// <summary>Specifies the SDMPackageDigest of a template that defines the SDMPackage properties, such as download source location, of each deployment created by the rule. If unspecified, no template is used to create the deployments.</summary>
        public string DeploymentTemplate
        {
            get
            { return ManagementObject["DeploymentTemplate"] as string; }
            set { ManagementObject["DeploymentTemplate"] = value; }
        }

        /// <summary>Provides an optional description of the rule.</summary>
        public string Description
        {
            get
            { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

        /// <summary>Indicates the value of the last error code returned after the last evaluation.</summary>
        public Int32? LastErrorCode
        {
            get
            { return ManagementObject["LastErrorCode"] as Int32?; }
            set { ManagementObject["LastErrorCode"] = value; }
        }

        /// <summary>Indicates the time and date the last failure occurred.</summary>
        public DateTime? LastErrorTime
        {
            get
            { return ManagementObject["LastErrorTime"] == null ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime(ManagementObject["LastErrorTime"] as string); }
            set { ManagementObject["LastErrorTime"] = value; }
        }

        /// <summary>Indicates the time and date the rule last ran or completed.</summary>
        public DateTime? LastRunTime
        {
            get
            { return ManagementObject["LastRunTime"] == null ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime(ManagementObject["LastRunTime"] as string); }
            set { ManagementObject["LastRunTime"] = value; }
        }

        /// <summary>The value was never implemented.  It contains a fixed value of 0.  This property is needed to maintain compatibility because it is a required property of a deployment used in an automatic deployment rule.</summary>
        public UInt32? LocaleID
        {
            get
            { return ManagementObject["LocaleID"] as UInt32?; }
            set { ManagementObject["LocaleID"] = value; }
        }

        /// <summary>Provides the name for the rule.</summary>
        public string Name
        {
            get
            { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        /// <summary>Indicates the evaluation schedule that is used when running the rule to create new deployments.</summary>
        public string Schedule
        {
            get
            { return ManagementObject["Schedule"] as string; }
            set { ManagementObject["Schedule"] = value; }
        }

        /// <summary>Defines the rule criteria used to select the software updates to include in the deployment.</summary>
        public string UpdateRuleXML
        {
            get
            { return ManagementObject["UpdateRuleXML"] as string; }
            set { ManagementObject["UpdateRuleXML"] = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SMS_AutoDeployment"/> class.
        /// </summary>
        public SMS_AutoDeployment(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Gets all instances of the WMI class.
        /// </summary>

        public static IList<SMS_AutoDeployment> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<SMS_AutoDeployment>();
            if (string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }
            var scope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
            scope.Connect();
            var queryString = "select * from SMS_AutoDeployment";
            if (!string.IsNullOrEmpty(filter))
                queryString += " where " + filter;
            ObjectQuery objectQuery = new ObjectQuery(queryString);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject obj in results) {
                        instances.Add(new SMS_AutoDeployment(obj));
                    }
                }
            }
            return instances;
        }

        /// <summary>
        /// Executes EvaluateAutoDeployment method on a class instance.
        /// </summary>
        public Int32? EvaluateAutoDeployment()
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("EvaluateAutoDeployment");

            return ManagementObject.InvokeMethod("EvaluateAutoDeployment", inParams, null)["ReturnValue"] as Int32?;
        }

        /// <summary>
        /// Executes EvaluateAllAutoDeployment WMI class method
        /// </summary>
        public static Int32? EvaluateAllAutoDeployment(string siteCode = "", string computerName = ".")
        {
            if (string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }
            var scope = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + ":SMS_AutoDeployment");
            ManagementBaseObject inParams = scope.GetMethodParameters("EvaluateAllAutoDeployment");

            return scope.InvokeMethod("EvaluateAllAutoDeployment", inParams, null)["ReturnValue"] as Int32?;
        }
    }
}
