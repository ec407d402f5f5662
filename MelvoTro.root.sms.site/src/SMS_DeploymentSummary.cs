/*
 * Wraps one SMS_DeploymentSummary WMI instance as typed, nullable properties and lists instances
 * through a WQL query. It also calls two static methods on the class: UpdateDeployment, keyed by
 * an assignment ID, and UpdateClassicDeployment, keyed by an offer ID. All three static methods
 * fall back to SiteServerHelper for an empty site code and target root\sms\site_<code> on
 * computerName. Each method call binds a ManagementClass to the class path, fills one input
 * parameter, invokes the method and returns its ReturnValue.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.sms.site
{
    public class SMS_DeploymentSummary
    {
        /// <summary>
        /// Backing object that every property indexes by name. It must be non-null before use, and
        /// property writes change only this in-memory copy.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

		public uint? AssignmentID
        {
            // `as uint?` returns null both for an unset property and for a value boxed as a type
            // other than UInt32.
            get { return ManagementObject["AssignmentID"] as uint?; }
			set { ManagementObject["AssignmentID"] = value; }
        }

		public uint? CI_ID
        {
            get { return ManagementObject["CI_ID"] as uint?; }
			set { ManagementObject["CI_ID"] = value; }
        }

		public string CollectionID
        {
            get { return ManagementObject["CollectionID"] as string; }
			set { ManagementObject["CollectionID"] = value; }
        }

		public string CollectionName
        {
            get { return ManagementObject["CollectionName"] as string; }
			set { ManagementObject["CollectionName"] = value; }
        }

		public DateTime? CreationTime
        {
            // The DMTF string is parsed only when present, and an unset time reads as null. A
            // malformed string makes ToDateTime throw.
            get { return ManagementObject["CreationTime"] != null ? System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["CreationTime"] as string) : (DateTime?)null; }
			set { ManagementObject["CreationTime"] = value; }
        }

		public string DeploymentID
        {
            get { return ManagementObject["DeploymentID"] as string; }
			set { ManagementObject["DeploymentID"] = value; }
        }

		public uint? DeploymentIntent
        {
            get { return ManagementObject["DeploymentIntent"] as uint?; }
			set { ManagementObject["DeploymentIntent"] = value; }
        }

		public DateTime? DeploymentTime
        {
            get { return ManagementObject["DeploymentTime"] != null ? System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["DeploymentTime"] as string) : (DateTime?)null; }
			set { ManagementObject["DeploymentTime"] = value; }
        }

		/// <summary>
		/// Typed int? rather than uint?, so it returns a value only when WMI boxes it as Int32; a
		/// UInt32 value reads back as null.
		/// </summary>
		public int? DesiredConfigType
        {
            get { return ManagementObject["DesiredConfigType"] as int?; }
			set { ManagementObject["DesiredConfigType"] = value; }
        }

		public DateTime? EnforcementDeadline
        {
            get { return ManagementObject["EnforcementDeadline"] != null ? System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["EnforcementDeadline"] as string) : (DateTime?)null; }
			set { ManagementObject["EnforcementDeadline"] = value; }
        }

		public uint? FeatureType
        {
            get { return ManagementObject["FeatureType"] as uint?; }
			set { ManagementObject["FeatureType"] = value; }
        }

		public string ModelName
        {
            get { return ManagementObject["ModelName"] as string; }
			set { ManagementObject["ModelName"] = value; }
        }

		public DateTime? ModificationTime
        {
            get { return ManagementObject["ModificationTime"] != null ? System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["ModificationTime"] as string) : (DateTime?)null; }
			set { ManagementObject["ModificationTime"] = value; }
        }

		/// <summary>
		/// The Number* counters are all int?, and a null means the property was unset or not boxed
		/// as Int32. Sums across them need null handling: with NumberSuccess 8, NumberErrors 2 and
		/// the rest null, adding all six as int? yields null, not 10.
		/// </summary>
		public int? NumberErrors
        {
            get { return ManagementObject["NumberErrors"] as int?; }
			set { ManagementObject["NumberErrors"] = value; }
        }

		public int? NumberInProgress
        {
            get { return ManagementObject["NumberInProgress"] as int?; }
			set { ManagementObject["NumberInProgress"] = value; }
        }

		public int? NumberOther
        {
            get { return ManagementObject["NumberOther"] as int?; }
			set { ManagementObject["NumberOther"] = value; }
        }

		public int? NumberSuccess
        {
            get { return ManagementObject["NumberSuccess"] as int?; }
			set { ManagementObject["NumberSuccess"] = value; }
        }

		public int? NumberTargeted
        {
            get { return ManagementObject["NumberTargeted"] as int?; }
			set { ManagementObject["NumberTargeted"] = value; }
        }

		public int? NumberUnknown
        {
            get { return ManagementObject["NumberUnknown"] as int?; }
			set { ManagementObject["NumberUnknown"] = value; }
        }

		public uint? ObjectTypeID
        {
            get { return ManagementObject["ObjectTypeID"] as uint?; }
			set { ManagementObject["ObjectTypeID"] = value; }
        }

		public string PackageID
        {
            get { return ManagementObject["PackageID"] as string; }
			set { ManagementObject["PackageID"] = value; }
        }

		public uint? PolicyModelID
        {
            get { return ManagementObject["PolicyModelID"] as uint?; }
			set { ManagementObject["PolicyModelID"] = value; }
        }

		public string ProgramName
        {
            get { return ManagementObject["ProgramName"] as string; }
			set { ManagementObject["ProgramName"] = value; }
        }

		public string SoftwareName
        {
            get { return ManagementObject["SoftwareName"] as string; }
			set { ManagementObject["SoftwareName"] = value; }
        }

		public DateTime? SummarizationTime
        {
            get { return ManagementObject["SummarizationTime"] != null ? System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["SummarizationTime"] as string) : (DateTime?)null; }
			set { ManagementObject["SummarizationTime"] = value; }
        }

		public uint? SummaryType
        {
            get { return ManagementObject["SummaryType"] as uint?; }
			set { ManagementObject["SummaryType"] = value; }
        }

        /// <summary>
        /// Stores the object without a null check; properties fail on first use if it is null.
        /// </summary>
        public SMS_DeploymentSummary(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Gets all sms_deploymentsummary
        /// </summary>
        /// <param name="siteCode">SiteCode</param>
        /// <param name="computerName">ComputerName</param>
        /// <param name="filter">
        /// WQL filter (ie: MACHINENAME = 'PC001')
        /// if empty, then all sms_deploymentsummary
        /// </param>
        /// <param name="connectTimeout">Timeout in minutes</param>
        /// <returns>List<SMS_DeploymentSummary></returns>
        public static IList<SMS_DeploymentSummary> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Starts empty, so no matches yields an empty list, never null.
            List<SMS_DeploymentSummary> collection = new List<SMS_DeploymentSummary>();

            // An empty or null site code is resolved from computerName, because the namespace path
            // requires one.
            if (String.IsNullOrEmpty(siteCode))
                siteCode = SiteServerHelper.GetSiteCode(computerName);

            // Builds \\<computerName>\root\sms\site_<code>, where "." means the local machine.
            // Connect throws here if the namespace is unreachable.
            ManagementScope managementScope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
            managementScope.Connect();

            string queryText = "select * from SMS_DeploymentSummary";

            // Add filter if exist
            if (!string.IsNullOrEmpty(filter))
                queryText = $"{queryText} where {filter}";

            // The filter is appended verbatim after "where"; "FeatureType = 2" gives "select *
            // from SMS_DeploymentSummary where FeatureType = 2".
            ObjectQuery objectQuery = new ObjectQuery(queryText);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(managementScope, objectQuery);
            // connectTimeout is in minutes: the default 20 becomes TimeSpan(0, 20, 0) for the
            // search.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Every returned object becomes one wrapper in the order WMI returns them. The list is
            // filled completely before it is returned, so callers get no lazy enumeration.
            foreach (ManagementObject result in searcher.Get())
            {
                collection.Add(new SMS_DeploymentSummary(result));
            }

            return collection;
        }

		/// <summary>
        /// Updates a deployment summary
		/// </summary>
		public static int? UpdateDeployment(uint? AssignmentID, string siteCode = "", string computerName = ".")
        {
            // Same fallback as GetInstances: an empty site code is looked up from computerName.
            if (String.IsNullOrEmpty(siteCode))
                siteCode = SiteServerHelper.GetSiteCode(computerName);

            // The path ends in ":SMS_DeploymentSummary", so it addresses the class itself, and
            // UpdateDeployment runs as a static method, not on an instance from GetInstances.
            ManagementClass cimClass = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + @":SMS_DeploymentSummary");
            // The input object comes from GetMethodParameters, so it already carries the method's
            // signature when AssignmentID is set on it.
            ManagementBaseObject inParams = cimClass.GetMethodParameters("UpdateDeployment");

// A null AssignmentID sets the parameter to null rather than leaving it out.
inParams["AssignmentID"] = AssignmentID;

            ManagementBaseObject result = cimClass.InvokeMethod("UpdateDeployment", inParams, null);

            // Null when ReturnValue is missing or not boxed as Int32; otherwise the method's own
            // return code.
            return result["ReturnValue"] as int?;
        }

		/// <summary>
        /// Updates a classic deployment summary
		/// </summary>
		public static int? UpdateClassicDeployment(string OfferID, string siteCode = "", string computerName = ".")
        {
            // An empty site code is resolved from computerName, as in the other two static
            // methods.
            if (String.IsNullOrEmpty(siteCode))
                siteCode = SiteServerHelper.GetSiteCode(computerName);

            // Binds the class path, not an instance, so UpdateClassicDeployment is called as a
            // static method.
            ManagementClass cimClass = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + @":SMS_DeploymentSummary");
            ManagementBaseObject inParams = cimClass.GetMethodParameters("UpdateClassicDeployment");

// The offer ID string goes in as is; null sets the parameter to null.
inParams["OfferID"] = OfferID;

            ManagementBaseObject result = cimClass.InvokeMethod("UpdateClassicDeployment", inParams, null);

            // `as int?` yields null when ReturnValue is absent or boxed as another type.
            return result["ReturnValue"] as int?;
        }
    }
}
