/*
 * Wraps one WMI object from root\cimv2 as an MSFT_WmiError record, with typed properties that
 * index that object by name on every access, including the error_ values next to the general error
 * fields. Each getter returns null when the value is absent or when an as cast to the declared
 * type fails. GetInstances connects to the namespace on a given computer, runs a select-all WQL
 * query narrowed by an optional condition, and wraps each returned object. Setters touch only the
 * in-memory object and persist nothing.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class MSFT_WmiError
    {
        /// <summary>
        /// Indexed without a null check by every property, so it must hold an object before any
        /// getter or setter runs.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public uint? CIMStatusCode
        {
            // A value boxed as another integer type, for example ushort 7, fails the as cast and
            // reads as null instead of 7.
            get { return ManagementObject["CIMStatusCode"] != null ? ManagementObject["CIMStatusCode"] as uint? : null; }
            // Changes stay in the local object; nothing here writes them back to WMI.
            set { ManagementObject["CIMStatusCode"] = value; }
        }
        public string CIMStatusCodeDescription
        {
            get { return ManagementObject["CIMStatusCodeDescription"] != null ? ManagementObject["CIMStatusCodeDescription"] as string : null; }
            set { ManagementObject["CIMStatusCodeDescription"] = value; }
        }
        public uint? error_Category
        {
            // Read through an as cast like the other numeric fields, so only a boxed uint comes
            // back non-null.
            get { return ManagementObject["error_Category"] != null ? ManagementObject["error_Category"] as uint? : null; }
            set { ManagementObject["error_Category"] = value; }
        }
        public uint? error_Code
        {
            get { return ManagementObject["error_Code"] != null ? ManagementObject["error_Code"] as uint? : null; }
            set { ManagementObject["error_Code"] = value; }
        }
        public string error_Type
        {
            // The as cast returns null for a non-string value instead of throwing.
            get { return ManagementObject["error_Type"] != null ? ManagementObject["error_Type"] as string : null; }
            set { ManagementObject["error_Type"] = value; }
        }
        public string error_WindowsErrorMessage
        {
            get { return ManagementObject["error_WindowsErrorMessage"] != null ? ManagementObject["error_WindowsErrorMessage"] as string : null; }
            set { ManagementObject["error_WindowsErrorMessage"] = value; }
        }
        public string ErrorSource
        {
            get { return ManagementObject["ErrorSource"] != null ? ManagementObject["ErrorSource"] as string : null; }
            set { ManagementObject["ErrorSource"] = value; }
        }
        public uint? ErrorSourceFormat
        {
            get { return ManagementObject["ErrorSourceFormat"] != null ? ManagementObject["ErrorSourceFormat"] as uint? : null; }
            set { ManagementObject["ErrorSourceFormat"] = value; }
        }
        public uint? ErrorType
        {
            get { return ManagementObject["ErrorType"] != null ? ManagementObject["ErrorType"] as uint? : null; }
            set { ManagementObject["ErrorType"] = value; }
        }
        public string Message
        {
            get { return ManagementObject["Message"] != null ? ManagementObject["Message"] as string : null; }
            set { ManagementObject["Message"] = value; }
        }
        public string[] MessageArguments
        {
            // Null when the value is absent or is not a string array.
            get { return ManagementObject["MessageArguments"] != null ? ManagementObject["MessageArguments"] as string[] : null; }
            set { ManagementObject["MessageArguments"] = value; }
        }
        public string MessageID
        {
            get { return ManagementObject["MessageID"] != null ? ManagementObject["MessageID"] as string : null; }
            set { ManagementObject["MessageID"] = value; }
        }
        public string OtherErrorSourceFormat
        {
            get { return ManagementObject["OtherErrorSourceFormat"] != null ? ManagementObject["OtherErrorSourceFormat"] as string : null; }
            set { ManagementObject["OtherErrorSourceFormat"] = value; }
        }
        public string OtherErrorType
        {
            get { return ManagementObject["OtherErrorType"] != null ? ManagementObject["OtherErrorType"] as string : null; }
            set { ManagementObject["OtherErrorType"] = value; }
        }
        public string OWningEntity
        {
            get { return ManagementObject["OWningEntity"] != null ? ManagementObject["OWningEntity"] as string : null; }
            set { ManagementObject["OWningEntity"] = value; }
        }
        public uint? PerceivedSeverity
        {
            // Cast with as rather than converted, so a value stored under another numeric type
            // reads as null.
            get { return ManagementObject["PerceivedSeverity"] != null ? ManagementObject["PerceivedSeverity"] as uint? : null; }
            set { ManagementObject["PerceivedSeverity"] = value; }
        }
        public uint? ProbableCause
        {
            get { return ManagementObject["ProbableCause"] != null ? ManagementObject["ProbableCause"] as uint? : null; }
            set { ManagementObject["ProbableCause"] = value; }
        }
        public string ProbableCauseDescription
        {
            get { return ManagementObject["ProbableCauseDescription"] != null ? ManagementObject["ProbableCauseDescription"] as string : null; }
            set { ManagementObject["ProbableCauseDescription"] = value; }
        }
        public string[] RecommendedActions
        {
            get { return ManagementObject["RecommendedActions"] != null ? ManagementObject["RecommendedActions"] as string[] : null; }
            set { ManagementObject["RecommendedActions"] = value; }
        }
        public MSFT_WmiError(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// Returns a list that is empty when nothing matches. Exceptions from Connect or from
        /// enumerating results reach the caller with no partial list.
        /// </summary>
        public static IList<MSFT_WmiError> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var queryResults = new List<MSFT_WmiError>();
            // With the default computerName "." the path is \\.\root\cimv2, the local machine.
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            var queryString = "select * from MSFT_WmiError";
            if (!String.IsNullOrEmpty(filter)) {
                // The filter text follows where verbatim, so "error_Code = 5" produces select *
                // from MSFT_WmiError where error_Code = 5. A null or empty filter adds no
                // condition.
                queryString += " where " + filter;
            }
            var query = new System.Management.ObjectQuery(queryString);
            var searcher = new System.Management.ManagementObjectSearcher(scope, query);
            // The TimeSpan arguments are hours, minutes and seconds, so connectTimeout is in
            // minutes; the default 20 allows 20 minutes. Only the searcher receives it, not
            // Connect.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Get runs the query, and each returned object is wrapped in order of enumeration.
            foreach (System.Management.ManagementObject result in searcher.Get())
            {
                queryResults.Add(new MSFT_WmiError(result));
            }
            return queryResults;
        }
    }
}
