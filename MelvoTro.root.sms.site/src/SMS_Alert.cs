using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.sms.site
{
    /// <summary>
    /// SMS_Alert WMI Class
    /// </summary>
    /// <remarks>
    /// Represents an alert that is enrolled at the site.
    /// 
    ///The highest granularity an individual alert can have to meet its alert subscriptions is severity and state.
    /// </remarks>
    public class SMS_Alert
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// The current state of the alert. Valid values are defined in the AlertState enumeration.
        /// </summary>
        public uint? AlertState {
            get { return ManagementObject["AlertState"] as uint?; }
            set { ManagementObject["AlertState"] = value; }
        }

        /// <summary>
        /// The entity (user, usually) that closed the alert, if the alert was closed.
        /// </summary>
        public string ClosedBy {
            get { return ManagementObject["ClosedBy"] as string; }
            set { ManagementObject["ClosedBy"] = value; }
        }

        /// <summary>
        /// A free-form piece of string data that can be set explicitly.
        /// </summary>
        public string Comments {
            get { return ManagementObject["Comments"] as string; }
            set { ManagementObject["Comments"] = value; }
        }

        /// <summary>
        /// DMTF date-time String representation of the last time that the AlertState property (for example, from Active to Closed) for the alert was modified. If the AlertState has not ever changed, this property will be equal to DateCreated.
        /// </summary>
        public DateTime? DateAlertStateModified {
        get { 
            if (ManagementObject["DateAlertStateModified"] != null) 
                return ManagementDateTimeConverter.ToDateTime(ManagementObject["DateAlertStateModified"] as string); 
            else
                return null;
            }
            set { ManagementObject["DateAlertStateModified"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }

        /// <summary>
        /// DMTF date-time String representation of when the alert instance was created.
        /// </summary>
        public DateTime? DateCreated {
        get { 
            if (ManagementObject["DateCreated"] != null) 
                return ManagementDateTimeConverter.ToDateTime(ManagementObject["DateCreated"] as string); 
            else
                return null;
            }
            set { ManagementObject["DateCreated"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }

        /// <summary>
        /// DMTF date-time String representation of when the alert was first activated.
        /// </summary>
        public DateTime? DateFirstActivated {
        get { 
            if (ManagementObject["DateFirstActivated"] != null) 
                return ManagementDateTimeConverter.ToDateTime(ManagementObject["DateFirstActivated"] as string); 
            else
                return null;
            }
            set { ManagementObject["DateFirstActivated"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }

        /// <summary>
        /// DMTF date-time String representation of the last time this instance was modified.
        /// </summary>
        public DateTime? DateLastModified {
        get { 
            if (ManagementObject["DateLastModified"] != null) 
                return ManagementDateTimeConverter.ToDateTime(ManagementObject["DateLastModified"] as string); 
            else
                return null;
            }
            set { ManagementObject["DateLastModified"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }

        /// <summary>
        /// If true, the alert instance can be deleted from the MPC application.
        /// </summary>
        public bool? Deletable {
            get { return ManagementObject["Deletable"] as bool?; }
            set { ManagementObject["Deletable"] = value; }
        }

        /// <summary>
        /// True if the alert is currently enabled in the MPC application. False if the alert is purposely disabled by the operator.
        /// </summary>
        public bool? Enabled {
            get { return ManagementObject["Enabled"] as bool?; }
            set { ManagementObject["Enabled"] = value; }
        }

        /// <summary>
        /// Points to the site feature that the alert represents. Values for this property must match those in the AlertFeatureArea enumeration.
        /// </summary>
        public uint? FeatureArea {
            get { return ManagementObject["FeatureArea"] as uint?; }
            set { ManagementObject["FeatureArea"] = value; }
        }

        /// <summary>
        /// Points to the site feature group that the alert represents. Values for this property must match those in the AlertFeatureGroup enumeration, if defined for the same area, or be 0 (zero) if not defined in that  enumeration.
        /// </summary>
        public uint? FeatureGroup {
            get { return ManagementObject["FeatureGroup"] as uint?; }
            set { ManagementObject["FeatureGroup"] = value; }
        }

        /// <summary>
        /// A globally unique ID identifying this AlertTooID+ Instance (when equals 0) and AlertTooID+InstanceID value pair (when larger than 0) identify an alert template uniquely.
        /// </summary>
        public uint? ID {
            get { return ManagementObject["ID"] as uint?; }
            set { ManagementObject["ID"] = value; }
        }

        /// <summary>
        /// String representation of the literal name of what the alert was raised on.
        /// </summary>
        public string InstanceNameParam1 {
            get { return ManagementObject["InstanceNameParam1"] as string; }
            set { ManagementObject["InstanceNameParam1"] = value; }
        }

        /// <summary>
        /// Second alert instance parameter value, in string representation.
        /// </summary>
        public string InstanceNameParam2 {
            get { return ManagementObject["InstanceNameParam2"] as string; }
            set { ManagementObject["InstanceNameParam2"] = value; }
        }

        /// <summary>
        /// Third alert instance parameter value, in string representation.
        /// </summary>
        public string InstanceNameParam3 {
            get { return ManagementObject["InstanceNameParam3"] as string; }
            set { ManagementObject["InstanceNameParam3"] = value; }
        }

        /// <summary>
        /// If true, the alert instance is an alert that will produce some form of repair action the MPC application will not be able to resolve and therefore operators can ignore the alert.
        /// </summary>
        public bool? IsIgnored {
            get { return ManagementObject["IsIgnored"] as bool?; }
            set { ManagementObject["IsIgnored"] = value; }
        }

        /// <summary>
        /// Points to the entity (user, usually) that last changed the alert instance.
        /// </summary>
        public string LastModifiedBy {
            get { return ManagementObject["LastModifiedBy"] as string; }
            set { ManagementObject["LastModifiedBy"] = value; }
        }

        /// <summary>
        /// True if the alert is monitored by a management product or anywhere outside of the descriptive algorithm that MPC executes.
        /// </summary>
        public bool? MonitoredByScom {
            get { return ManagementObject["MonitoredByScom"] as bool?; }
            set { ManagementObject["MonitoredByScom"] = value; }
        }

        /// <summary>
        /// String representation of the alert meaning, translated to the operator's locale.
        /// </summary>
        public string Name {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        /// <summary>
        /// The number of aggregated alert instances that share the same InstanceNameParam1/2/3 values, if this alert is a single instance of an aggregated alert representation.
        /// </summary>
        public uint? NumberOfSubscription {
            get { return ManagementObject["NumberOfSubscription"] as uint?; }
            set { ManagementObject["NumberOfSubscription"] = value; }
        }

        /// <summary>
        /// The ID of the type of object in the database that the alert is about.
        /// </summary>
        public uint? ObjectTypeID {
            get { return ManagementObject["ObjectTypeID"] as uint?; }
            set { ManagementObject["ObjectTypeID"] = value; }
        }

        /// <summary>
        /// If the AlertState is Active, the number of times the alert has been raised.
        /// </summary>
        public uint? OccurrenceCount {
            get { return ManagementObject["OccurrenceCount"] as uint?; }
            set { ManagementObject["OccurrenceCount"] = value; }
        }

        /// <summary>
        /// A pipe-delimited string representation of the actual parameter values of the alert instance, used by MPC in its descriptive algorithm.
        /// </summary>
        public string ParameterValues {
            get { return ManagementObject["ParameterValues"] as string; }
            set { ManagementObject["ParameterValues"] = value; }
        }

        /// <summary>
        /// String representation of the best explanation of what the autonomous agent detected, translated to the operator's locale.
        /// </summary>
        public string RootCauseMessage {
            get { return ManagementObject["RootCauseMessage"] as string; }
            set { ManagementObject["RootCauseMessage"] = value; }
        }

        /// <summary>
        /// The exit condition for the health rule that gathered output from an autonomous agent into this alert instance. Values of this property are defined in the AlertRuleState enumeration.
        /// </summary>
        public int? RuleState {
            get { return ManagementObject["RuleState"] as int?; }
            set { ManagementObject["RuleState"] = value; }
        }

        /// <summary>
        /// The most significant of all fault conditions the alert most recently represented.
        /// 
        ///Important :    For production, this value must be normalized to values of the AlertSeverity enumeration so that the operator will agree on what Error means.
        /// </summary>
        public uint? Severity {
            get { return ManagementObject["Severity"] as uint?; }
            set { ManagementObject["Severity"] = value; }
        }

        /// <summary>
        /// DMTF date-time String representation of the last time that the health agent estimated that the condition that triggered the alert may have occurred. This property is usually delegated to zero when the PRC architecture is implemented.
        /// </summary>
        public DateTime? SkipUntil {
        get { 
            if (ManagementObject["SkipUntil"] != null) 
                return ManagementDateTimeConverter.ToDateTime(ManagementObject["SkipUntil"] as string); 
            else
                return null;
            }
            set { ManagementObject["SkipUntil"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }

        /// <summary>
        /// If the source site-code is not the current site, then this is the remote site where the alert is active, otherwise it is empty. This site code will be the parent of the remote site where the alert originated, therefore it may not be the primary site-code on an MPC environment.
        /// </summary>
        public string SourceSiteCode {
            get { return ManagementObject["SourceSiteCode"] as string; }
            set { ManagementObject["SourceSiteCode"] = value; }
        }

        /// <summary>
        /// A single-instance type that can be represented by the alert that this instance is a part of. Values for this property will be defined in the AlertID enumeration.
        /// </summary>
        public uint? TypeID {
            get { return ManagementObject["TypeID"] as uint?; }
            set { ManagementObject["TypeID"] = value; }
        }

        /// <summary>
        /// Points to each of the instances of the alert in the site hierarchy. When the TooID+InstanceID combination is not unique, the alert is an aggregated alert representation.
        /// </summary>
        public string TypeInstanceID {
            get { return ManagementObject["TypeInstanceID"] as string; }
            set { ManagementObject["TypeInstanceID"] = value; }
        }

        /// <summary>
        /// Creates a <see cref = "SMS_Alert"/> instance with the underlying <see cref = "ManagementObject"/>
        /// </summary>
        /// <param name = "obj">
        /// <see cref = "ManagementObject"/>
        /// instance to wrap.
        /// </param>
        public SMS_Alert(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns a collection of <see cref = "SMS_Alert"/> wrapping the retrieved <see cref = "ManagementObjectCollection"/>.
        /// </summary>
        /// <param name="siteCode">SiteCode of the site server.</param>
        /// <param name="computerName">IP/NETBIOS/FQDN of the site server.</param>
        /// <param name="filter">Filter the output, do not include WHERE</param>
        /// <param name="connectTimeout">Query timeout in minutes.</param>
        /// <returns>
        /// <see cref = "System.Collections.Generic.IList{SMS_Alert}"/>
        /// </returns>

        public static IList<SMS_Alert> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
        {
        
            var instances = new List<SMS_Alert>();
            if (string.IsNullOrEmpty(siteCode)) {
				siteCode = SiteServerHelper.GetSiteCode(computerName);
			}
			var scope = new ManagementScope("\\\\" + computerName + "\\root\\sms\\site_" + siteCode);
			scope.Connect();
			var queryString = "select * from SMS_Alert";
			if (!string.IsNullOrEmpty(filter)) {
				queryString += " where " + filter;
			}
			var query = new ObjectQuery(queryString);
			using (var searcher = new ManagementObjectSearcher(scope, query)) {
			searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
            using (var results = searcher.Get()) {
            foreach (ManagementObject obj in results) {
                instances.Add(new SMS_Alert(obj));
            }
            }
			}
            return instances;
        }

        /// <param name="Comments">If supplied, updates the Comments property value of the associated alert.</param>
        /// <param name="SkipUntil">If supplied, updates the SkipUntil property value of the associated alert.</param>
        /// <returns>On error returns WBEM Error Code, otherwise ZERO</returns>
        public int? Close(string Comments, string SkipUntil)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Close");

            // Add the input parameters.
            inParams["Comments"] = Comments;
            inParams["SkipUntil"] = SkipUntil;

            // Execute the method and obtain the return values.
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("Close", inParams, null);
            return outParams["ReturnValue"] as int?;
        }
    }
}
