/*
 * Wraps one SMS_ComponentSummarizer WMI instance as typed, nullable properties, lists instances
 * through a WQL query, and calls the class's static DeleteStatistics method. Both static methods
 * resolve an empty site code the same way and address the same root\sms\site_<code> namespace on
 * computerName. GetInstances queries instances, while DeleteStatistics binds to the class itself
 * and invokes a method on it. The properties hold no state beyond the shared ManagementObject,
 * which they index by name.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.sms.site
{
    public class SMS_ComponentSummarizer
    {
        /// <summary>
        /// Every property below indexes this object by name, so it must be set before any property
        /// is read or written. Writes stay in this in-memory object.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

		public uint? AvailabilityState
        {
            // Reads null when the value is unset or is boxed as anything other than UInt32.
            get { return ManagementObject["AvailabilityState"] as uint?; }
			set { ManagementObject["AvailabilityState"] = value; }
        }

		public string ComponentName
        {
            get { return ManagementObject["ComponentName"] as string; }
			set { ManagementObject["ComponentName"] = value; }
        }

		public string ComponentType
        {
            get { return ManagementObject["ComponentType"] as string; }
			set { ManagementObject["ComponentType"] = value; }
        }

		public uint? Errors
        {
            get { return ManagementObject["Errors"] as uint?; }
			set { ManagementObject["Errors"] = value; }
        }

		public uint? HeartbeatInterval
        {
            get { return ManagementObject["HeartbeatInterval"] as uint?; }
			set { ManagementObject["HeartbeatInterval"] = value; }
        }

		public uint? Infos
        {
            get { return ManagementObject["Infos"] as uint?; }
			set { ManagementObject["Infos"] = value; }
        }

		public DateTime? LastContacted
        {
            // Parses the DMTF datetime string only when the property is set; an unset property
            // reads as null. A string that is not valid DMTF makes ToDateTime throw.
            get { return ManagementObject["LastContacted"] != null ? System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["LastContacted"] as string) : (DateTime?)null; }
			set { ManagementObject["LastContacted"] = value; }
        }

		public DateTime? LastHeartbeat
        {
            get { return ManagementObject["LastHeartbeat"] != null ? System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["LastHeartbeat"] as string) : (DateTime?)null; }
			set { ManagementObject["LastHeartbeat"] = value; }
        }

		public DateTime? LastStarted
        {
            get { return ManagementObject["LastStarted"] != null ? System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["LastStarted"] as string) : (DateTime?)null; }
			set { ManagementObject["LastStarted"] = value; }
        }

		public string MachineName
        {
            get { return ManagementObject["MachineName"] as string; }
			set { ManagementObject["MachineName"] = value; }
        }

		public DateTime? NextScheduledTime
        {
            get { return ManagementObject["NextScheduledTime"] != null ? System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["NextScheduledTime"] as string) : (DateTime?)null; }
			set { ManagementObject["NextScheduledTime"] = value; }
        }

		public string SiteCode
        {
            get { return ManagementObject["SiteCode"] as string; }
			set { ManagementObject["SiteCode"] = value; }
        }

		public uint? State
        {
            get { return ManagementObject["State"] as uint?; }
			set { ManagementObject["State"] = value; }
        }

		public uint? Status
        {
            get { return ManagementObject["Status"] as uint?; }
			set { ManagementObject["Status"] = value; }
        }

		public string TallyInterval
        {
            // Typed as string, so the getter returns null when the WMI value is boxed as any other
            // type.
            get { return ManagementObject["TallyInterval"] as string; }
			set { ManagementObject["TallyInterval"] = value; }
        }

		public uint? Type
        {
            get { return ManagementObject["Type"] as uint?; }
			set { ManagementObject["Type"] = value; }
        }

		public uint? Warnings
        {
            get { return ManagementObject["Warnings"] as uint?; }
			set { ManagementObject["Warnings"] = value; }
        }

        /// <summary>
        /// Keeps the object with no null check; each property dereferences it on use.
        /// </summary>
        public SMS_ComponentSummarizer(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Gets all sms_componentsummarizer
        /// </summary>
        /// <param name="siteCode">SiteCode</param>
        /// <param name="computerName">ComputerName</param>
        /// <param name="filter">
        /// WQL filter (ie: MACHINENAME = 'PC001')
        /// if empty, then all sms_componentsummarizer
        /// </param>
        /// <param name="connectTimeout">Timeout in minutes</param>
        /// <returns>List<SMS_ComponentSummarizer></returns>
        public static IList<SMS_ComponentSummarizer> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Starts empty, so a query with no matches returns an empty list rather than null.
            List<SMS_ComponentSummarizer> collection = new List<SMS_ComponentSummarizer>();

            // An empty or null site code is looked up from computerName through SiteServerHelper,
            // because the namespace path below needs it.
            if (String.IsNullOrEmpty(siteCode))
                siteCode = SiteServerHelper.GetSiteCode(computerName);

            // "." as computerName addresses the local machine. Connect throws here if the machine
            // or site namespace cannot be reached.
            ManagementScope managementScope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
            managementScope.Connect();

            string queryText = "select * from SMS_ComponentSummarizer";

            // Add filter if exist
            if (!string.IsNullOrEmpty(filter))
                queryText = $"{queryText} where {filter}";

            // The filter text goes in verbatim after "where". For example, "MachineName = 'PC001'"
            // gives "select * from SMS_ComponentSummarizer where MachineName = 'PC001'".
            ObjectQuery objectQuery = new ObjectQuery(queryText);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(managementScope, objectQuery))
            {
                // connectTimeout counts minutes: 20 becomes TimeSpan(0, 20, 0) for the search.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject result in results)
                    {
                        collection.Add(new SMS_ComponentSummarizer(result));
                    }
                }
            }

            return collection;
        }

		/// <summary>
        /// Deletes all statistics
		/// </summary>
		public static int? DeleteStatistics( string siteCode = "", string computerName = ".")
        {
            // Same fallback as GetInstances: an empty site code is resolved from computerName
            // before the class path is built.
            if (String.IsNullOrEmpty(siteCode))
                siteCode = SiteServerHelper.GetSiteCode(computerName);

            // The path ends in ":SMS_ComponentSummarizer", so it binds the class rather than an
            // instance, and DeleteStatistics runs as a static method. GetMethodParameters supplies
            // the method's input signature, which is passed on unchanged because no arguments are
            // set. The null options argument selects the default invoke options.
            using (ManagementClass cimClass = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + @":SMS_ComponentSummarizer"))
            using (ManagementBaseObject inParams = cimClass.GetMethodParameters("DeleteStatistics"))
            using (ManagementBaseObject result = cimClass.InvokeMethod("DeleteStatistics", inParams, null))
            {
                // `as int?` makes the result null when ReturnValue is absent or boxed as another
                // type, such as UInt32. The using blocks dispose the class, the parameters and the
                // result only after this value is read.
                return result["ReturnValue"] as int?;
            }
        }
    }
}
