/*
 * Wraps one SMS_ClientOperationStatus WMI instance from an SMS site namespace as typed, nullable
 * properties, and fetches such instances with a WQL query. GetInstances works in four steps. It
 * resolves the site code when none is given, then connects a ManagementScope to
 * root\sms\site_<code> on the target machine. It then runs "select * from
 * SMS_ClientOperationStatus" plus an optional where clause, and wraps each returned object. Every
 * property reads and writes the shared ManagementObject by property name, so a wrapper holds no
 * state of its own and shows whatever that object currently holds.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.sms.site
{
    public class SMS_ClientOperationStatus
    {
        /// <summary>
        /// Backing WMI object for every property below. Each getter and setter indexes it by name,
        /// so it must be non-null before any property is touched, or a NullReferenceException
        /// results. Assignments change only this in-memory object, and nothing in this class calls
        /// Put to write them back.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

		public string CollectionID
        {
            // The `as` casts yield null both when the WMI property is unset and when its boxed
            // value has another type, so a null result does not always mean the value is missing.
            get { return ManagementObject["CollectionID"] as string; }
			set { ManagementObject["CollectionID"] = value; }
        }

		public uint? CompletedClients
        {
            // `as uint?` succeeds only for a boxed UInt32. A value boxed as any other integer type
            // reads back as null instead of throwing.
            get { return ManagementObject["CompletedClients"] as uint?; }
			set { ManagementObject["CompletedClients"] = value; }
        }

		public string CreatedBy
        {
            get { return ManagementObject["CreatedBy"] as string; }
			set { ManagementObject["CreatedBy"] = value; }
        }

		public uint? FailedClients
        {
            get { return ManagementObject["FailedClients"] as uint?; }
			set { ManagementObject["FailedClients"] = value; }
        }

		public uint? ID
        {
            get { return ManagementObject["ID"] as uint?; }
			set { ManagementObject["ID"] = value; }
        }

		public uint? IsExpired
        {
            get { return ManagementObject["IsExpired"] as uint?; }
			set { ManagementObject["IsExpired"] = value; }
        }

		public DateTime? LastSummaryTime
        {
            // WMI hands datetime properties over as DMTF strings (yyyymmddHHMMSS.mmmmmmsUUU). An
            // unset value returns null; otherwise ManagementDateTimeConverter.ToDateTime parses
            // the string, and it throws if the text is not valid DMTF.
            get { return ManagementObject["LastSummaryTime"] != null ? System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["LastSummaryTime"] as string) : (DateTime?)null; }
			// Converts back with ToDmtfDateTime so the property keeps its DMTF string form;
			// assigning null clears the property instead of converting.
			set { ManagementObject["LastSummaryTime"] = value.HasValue ? System.Management.ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }

		public uint? OfflineClients
        {
            get { return ManagementObject["OfflineClients"] as uint?; }
			set { ManagementObject["OfflineClients"] = value; }
        }

		public string PrimaryActionTargetObjectID
        {
            get { return ManagementObject["PrimaryActionTargetObjectID"] as string; }
			set { ManagementObject["PrimaryActionTargetObjectID"] = value; }
        }

		public string PrimaryActionTargetObjectName
        {
            get { return ManagementObject["PrimaryActionTargetObjectName"] as string; }
			set { ManagementObject["PrimaryActionTargetObjectName"] = value; }
        }

		public uint? PrimaryActionTargetObjectType
        {
            get { return ManagementObject["PrimaryActionTargetObjectType"] as uint?; }
			set { ManagementObject["PrimaryActionTargetObjectType"] = value; }
        }

		public uint? PrimaryActionType
        {
            get { return ManagementObject["PrimaryActionType"] as uint?; }
			set { ManagementObject["PrimaryActionType"] = value; }
        }

		public uint? Priority
        {
            get { return ManagementObject["Priority"] as uint?; }
			set { ManagementObject["Priority"] = value; }
        }

		public DateTime? RequestedTime
        {
            // Same DMTF round trip as LastSummaryTime: null in either direction stays null, and
            // any other value is parsed or formatted.
            get { return ManagementObject["RequestedTime"] != null ? System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["RequestedTime"] as string) : (DateTime?)null; }
			set { ManagementObject["RequestedTime"] = value.HasValue ? System.Management.ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }

		public uint? State
        {
            get { return ManagementObject["State"] as uint?; }
			set { ManagementObject["State"] = value; }
        }

		public string TargetCollectionName
        {
            get { return ManagementObject["TargetCollectionName"] as string; }
			set { ManagementObject["TargetCollectionName"] = value; }
        }

		public DateTime? TimeLastUpdated
        {
            get { return ManagementObject["TimeLastUpdated"] != null ? System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["TimeLastUpdated"] as string) : (DateTime?)null; }
			set { ManagementObject["TimeLastUpdated"] = value.HasValue ? System.Management.ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }

		public uint? TotalClients
        {
            get { return ManagementObject["TotalClients"] as uint?; }
			set { ManagementObject["TotalClients"] = value; }
        }

		public uint? Type
        {
            get { return ManagementObject["Type"] as uint?; }
			set { ManagementObject["Type"] = value; }
        }

		public string UniqueID
        {
            get { return ManagementObject["UniqueID"] as string; }
			set { ManagementObject["UniqueID"] = value; }
        }

		public uint? UnknownClients
        {
            get { return ManagementObject["UnknownClients"] as uint?; }
			set { ManagementObject["UnknownClients"] = value; }
        }

        /// <summary>
        /// Stores the given object as is, with no null check, so a null argument fails later at the
        /// first property access, not here.
        /// </summary>
        public SMS_ClientOperationStatus(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Gets all sms_clientoperationstatus
        /// </summary>
        /// <param name="siteCode">SiteCode</param>
        /// <param name="computerName">ComputerName</param>
        /// <param name="filter">
        /// WQL filter (ie: MACHINENAME = 'PC001')
        /// if empty, then all sms_clientoperationstatus
        /// </param>
        /// <param name="connectTimeout">Timeout in minutes</param>
        /// <returns>List<SMS_ClientOperationStatus></returns>
        public static IList<SMS_ClientOperationStatus> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Starts empty, so a query that matches nothing returns an empty list, never null.
            List<SMS_ClientOperationStatus> collection = new List<SMS_ClientOperationStatus>();

            // The namespace path needs a site code, so an empty or null one is first resolved from
            // computerName through SiteServerHelper.
            if (String.IsNullOrEmpty(siteCode))
                siteCode = SiteServerHelper.GetSiteCode(computerName);

            // For computerName "." (the local machine in WMI paths) and site code ABC this builds
            // \\.\root\sms\site_ABC.
            ManagementScope managementScope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
            // Connecting explicitly makes an unreachable machine or a wrong site code throw here,
            // before any query runs.
            managementScope.Connect();

            string queryText = "select * from SMS_ClientOperationStatus";

            // Add filter if exist
            if (!string.IsNullOrEmpty(filter))
                queryText = $"{queryText} where {filter}";

            // The filter is appended verbatim after "where", so it must be valid WQL for this
            // class. For filter "State = 1" the query becomes "select * from
            // SMS_ClientOperationStatus where State = 1".
            ObjectQuery objectQuery = new ObjectQuery(queryText);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(managementScope, objectQuery))
            {
                // connectTimeout is read as minutes: the default 20 gives TimeSpan(0, 20, 0). It
                // bounds the search, not the Connect call above.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                // The using blocks dispose the result collection and the searcher after every
                // object has been wrapped.
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject result in results)
                    {
                        collection.Add(new SMS_ClientOperationStatus(result));
                    }
                }
            }

            return collection;
        }
    }
}
