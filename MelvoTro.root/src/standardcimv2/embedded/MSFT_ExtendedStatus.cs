/*
 * Wraps instances of the WMI class MSFT_ExtendedStatus in Root\StandardCimv2\embedded so their
 * properties can be read and written as typed C# members. GetInstances builds a WQL select,
 * connects to the namespace on the chosen machine, runs the query and wraps each returned
 * ManagementObject. Every typed property then reads from or writes to that wrapped object by
 * property name. The wrapper keeps no state beyond the ManagementObject reference, so two wrappers
 * over the same object see each other's writes.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.standardcimv2.embedded
{
    public class MSFT_ExtendedStatus
    {
        /// <summary>
        /// Every property below indexes into this object, so it must be non-null before any of them
        /// is used, or they throw NullReferenceException. Setters change only this in-memory copy;
        /// nothing here calls Put, so writes are not sent back to WMI.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// The `as uint?` cast gives null both when WMI reports no value and when the boxed value
        /// has another type, such as ushort, so null does not prove the property is empty. The
        /// other numeric properties here follow the same rule.
        /// </summary>
        public System.Nullable<uint> CIMStatusCode { get { return ManagementObject["CIMStatusCode"] as System.Nullable<uint>; } set { ManagementObject["CIMStatusCode"] = value; } }
        public string CIMStatusCodeDescription { get { return ManagementObject["CIMStatusCodeDescription"] as string; } set { ManagementObject["CIMStatusCodeDescription"] = value; } }
        public System.Nullable<uint> error_Category { get { return ManagementObject["error_Category"] as System.Nullable<uint>; } set { ManagementObject["error_Category"] = value; } }
        public System.Nullable<uint> error_Code { get { return ManagementObject["error_Code"] as System.Nullable<uint>; } set { ManagementObject["error_Code"] = value; } }
        public string error_Type { get { return ManagementObject["error_Type"] as string; } set { ManagementObject["error_Type"] = value; } }
        public string error_WindowsErrorMessage { get { return ManagementObject["error_WindowsErrorMessage"] as string; } set { ManagementObject["error_WindowsErrorMessage"] = value; } }
        public string ErrorSource { get { return ManagementObject["ErrorSource"] as string; } set { ManagementObject["ErrorSource"] = value; } }
        public System.Nullable<uint> ErrorSourceFormat { get { return ManagementObject["ErrorSourceFormat"] as System.Nullable<uint>; } set { ManagementObject["ErrorSourceFormat"] = value; } }
        public System.Nullable<uint> ErrorType { get { return ManagementObject["ErrorType"] as System.Nullable<uint>; } set { ManagementObject["ErrorType"] = value; } }
        public string Message { get { return ManagementObject["Message"] as string; } set { ManagementObject["Message"] = value; } }
        /// <summary>
        /// Null when absent or when the stored value is not a string[].
        /// </summary>
        public string[] MessageArguments { get { return ManagementObject["MessageArguments"] as string[]; } set { ManagementObject["MessageArguments"] = value; } }
        public string MessageID { get { return ManagementObject["MessageID"] as string; } set { ManagementObject["MessageID"] = value; } }
        /// <summary>
        /// Returned untyped, as whatever object WMI supplies with no cast, so callers must check
        /// its runtime type themselves.
        /// </summary>
        public object original_error { get { return ManagementObject["original_error"]; } set { ManagementObject["original_error"] = value; } }
        public string OtherErrorSourceFormat { get { return ManagementObject["OtherErrorSourceFormat"] as string; } set { ManagementObject["OtherErrorSourceFormat"] = value; } }
        public string OtherErrorType { get { return ManagementObject["OtherErrorType"] as string; } set { ManagementObject["OtherErrorType"] = value; } }
        public string OWningEntity { get { return ManagementObject["OWningEntity"] as string; } set { ManagementObject["OWningEntity"] = value; } }
        public System.Nullable<uint> PerceivedSeverity { get { return ManagementObject["PerceivedSeverity"] as System.Nullable<uint>; } set { ManagementObject["PerceivedSeverity"] = value; } }
        public System.Nullable<uint> ProbableCause { get { return ManagementObject["ProbableCause"] as System.Nullable<uint>; } set { ManagementObject["ProbableCause"] = value; } }
        public string ProbableCauseDescription { get { return ManagementObject["ProbableCauseDescription"] as string; } set { ManagementObject["ProbableCauseDescription"] = value; } }
        public string[] RecommendedActions { get { return ManagementObject["RecommendedActions"] as string[]; } set { ManagementObject["RecommendedActions"] = value; } }

        public MSFT_ExtendedStatus(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns one wrapper per matching instance, or an empty list when none match. The filter
        /// becomes the WQL where clause word for word, so it must be valid WQL, for example
        /// "PerceivedSeverity = 2".
        /// </summary>
        public static IList<MSFT_ExtendedStatus> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<MSFT_ExtendedStatus>();
            // With computerName "server1" the path is \\server1\Root\StandardCimv2\embedded; the
            // default "." targets the local machine.
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\StandardCimv2\embedded");
            // Connecting first means an unreachable machine, denied access or a missing namespace
            // throws here, before any query is built.
            scope.Connect();
            var queryStr = "select * from MSFT_ExtendedStatus";
            // Null and empty filters both leave a plain select of every instance.
            if(!string.IsNullOrEmpty(filter))
                queryStr += " where " + filter;
            var query = new ObjectQuery(queryStr);
            using (var searcher = new ManagementObjectSearcher(scope,query))
            {
                // TimeSpan(0, connectTimeout, 0) reads the value as minutes, so the default 20
                // gives a twenty-minute limit on the search. It does not govern the Connect call
                // above, which has already run.
                searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
                // The searcher and the result collection are both disposed once the loop ends; the
                // wrappers built during enumeration are already in the list.
                using (var collection = searcher.Get())
                    foreach (ManagementObject wmiObj in collection)
                        result.Add(new MSFT_ExtendedStatus(wmiObj));
            }
            return result;
        }

    }
}
