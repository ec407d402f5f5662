/*
 * Wraps classes in the WMI namespace Root\Microsoft\Windows\Storage as typed C# objects: five
 * soft-error classes that share one property set, plus the security classes
 * __SecurityRelatedClass, __Trustee, __NTLMUser9X, __ACE and __SecurityDescriptor. Each wrapper
 * holds one ManagementObject and maps every property to a get or set of the WMI property with the
 * same name, casting the boxed value to the C# type. Each static GetInstances connects to the
 * namespace on the chosen machine, runs "SELECT * FROM <class>" with an optional caller-supplied
 * WHERE condition, and wraps every returned instance. The classes share no state, and nothing here
 * calls Put, so property writes stay in the in-memory instances.
 */
namespace MelvoTro.root.microsoft.windows.storage
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    // MSFT_SoftError
    public class MSFT_SoftError
    {
        /// <summary>
        /// The wrapped WMI instance that all properties below read and write by name. The
        /// constructor sets it, but the public setter lets callers swap it. Every getter and setter
        /// dereferences it, so if it is null, any property access throws NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// The `as uint?` cast gives null when WMI reports the property as null. It also gives null
        /// when the boxed value is any type other than uint, because `as` does not widen. For
        /// example, a boxed ushort 5 reads back as null, not 5.
        /// </summary>
        public uint? CIMStatusCode
        {
            get
            {
                return ManagementObject["CIMStatusCode"] as uint?;
            }
            set
            {
                // Assigning changes only the value held in this in-memory ManagementObject.
                // Nothing in this class calls Put, so no shown code sends the change back to the
                // WMI provider.
                ManagementObject["CIMStatusCode"] = value;
            }
        }

        public string CIMStatusCodeDescription
        {
            get
            {
                // The `as string` cast yields null both for a null WMI value and for a value that
                // is not a string, so null does not tell a caller which case occurred.
                return ManagementObject["CIMStatusCodeDescription"] as string;
            }
            set
            {
                ManagementObject["CIMStatusCodeDescription"] = value;
            }
        }

        public string ErrorSource
        {
            get
            {
                return ManagementObject["ErrorSource"] as string;
            }
            set
            {
                ManagementObject["ErrorSource"] = value;
            }
        }

        public uint? ErrorSourceFormat
        {
            get
            {
                return ManagementObject["ErrorSourceFormat"] as uint?;
            }
            set
            {
                ManagementObject["ErrorSourceFormat"] = value;
            }
        }

        public uint? ErrorType
        {
            get
            {
                return ManagementObject["ErrorType"] as uint?;
            }
            set
            {
                ManagementObject["ErrorType"] = value;
            }
        }

        public string Message
        {
            get
            {
                return ManagementObject["Message"] as string;
            }
            set
            {
                ManagementObject["Message"] = value;
            }
        }

        /// <summary>
        /// Returns whatever array object the ManagementObject indexer yields, cast to string[]. The
        /// result is null when the property is null or holds another array type.
        /// </summary>
        public string[] MessageArguments
        {
            get
            {
                return ManagementObject["MessageArguments"] as string[];
            }
            set
            {
                ManagementObject["MessageArguments"] = value;
            }
        }

        public string MessageID
        {
            get
            {
                return ManagementObject["MessageID"] as string;
            }
            set
            {
                ManagementObject["MessageID"] = value;
            }
        }

        public string OtherErrorSourceFormat
        {
            get
            {
                return ManagementObject["OtherErrorSourceFormat"] as string;
            }
            set
            {
                ManagementObject["OtherErrorSourceFormat"] = value;
            }
        }

        public string OtherErrorType
        {
            get
            {
                return ManagementObject["OtherErrorType"] as string;
            }
            set
            {
                ManagementObject["OtherErrorType"] = value;
            }
        }

        public string OwningEntity
        {
            get
            {
                return ManagementObject["OwningEntity"] as string;
            }
            set
            {
                ManagementObject["OwningEntity"] = value;
            }
        }

        /// <summary>
        /// Like the other uint? properties, this gives null for a null value or for a value that is
        /// not a uint. The raw number is passed through without mapping it to any named meaning.
        /// </summary>
        public uint? PerceivedSeverity
        {
            get
            {
                return ManagementObject["PerceivedSeverity"] as uint?;
            }
            set
            {
                ManagementObject["PerceivedSeverity"] = value;
            }
        }

        public uint? ProbableCause
        {
            get
            {
                return ManagementObject["ProbableCause"] as uint?;
            }
            set
            {
                ManagementObject["ProbableCause"] = value;
            }
        }

        public string ProbableCauseDescription
        {
            get
            {
                return ManagementObject["ProbableCauseDescription"] as string;
            }
            set
            {
                ManagementObject["ProbableCauseDescription"] = value;
            }
        }

        /// <summary>
        /// The array setter stores the reference it is given, and null is accepted as a value. The
        /// same rule as the other setters holds: the change stays local to the wrapped instance.
        /// </summary>
        public string[] RecommendedActions
        {
            get
            {
                return ManagementObject["RecommendedActions"] as string[];
            }
            set
            {
                ManagementObject["RecommendedActions"] = value;
            }
        }

        /// <summary>
        /// Stores the instance without checking for null and runs no query. A wrapper built from
        /// null only fails later, on its first property access.
        /// </summary>
        public MSFT_SoftError(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Queries the live instances of this class and returns them wrapped. computerName "."
        /// targets the local machine, and filter is a WQL condition without the WHERE keyword. The
        /// returned list is fully built before the method returns, so later reads need no further
        /// enumeration of the search.
        /// </summary>
        public static IList<MSFT_SoftError> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Starts empty, so a query that matches nothing yields an empty list rather than null.
            var instances = new List<MSFT_SoftError>();
            // The machine name is spliced into the path as given. The default "." produces
            // \\.\Root\Microsoft\Windows\Storage, which is the local machine.
            var managementPath = new ManagementScope($@"\\{computerName}\Root\Microsoft\Windows\Storage");
            // Connects before the query is built. An unreachable machine or a failed connection
            // surfaces as an exception here, before any searching starts.
            managementPath.Connect();
            var queryString = "SELECT * FROM MSFT_SoftError";
            // Only null or "" skip the WHERE clause. A whitespace-only filter is not treated as
            // empty and still appends " WHERE " followed by that whitespace.
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text is inserted verbatim, so the caller must supply valid WQL,
                // including quotes around string literals. For example, filter "PerceivedSeverity
                // = 6" gives "SELECT * FROM MSFT_SoftError WHERE PerceivedSeverity = 6".
                queryString += $" WHERE {filter}";
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(managementPath, query);
            // TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes, so the
            // default 20 becomes a 20-minute limit. The limit is set on the search options, so it
            // governs the query and not the Connect call above.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Get runs the query, and enumeration yields ManagementBaseObject items. Each item is
            // cast to ManagementObject because that is the type the constructor requires.
            foreach (var instance in searcher.Get())
            {
                instances.Add(new MSFT_SoftError((ManagementObject)instance));
            }
            return instances;
        }
    }
    
    // MSFT_SoftError_EmptyCache
    public class MSFT_SoftError_EmptyCache
    {
        /// <summary>
        /// Holds the wrapped instance for this class. It carries the same property names and casts
        /// as MSFT_SoftError, so the null rules described there apply here unchanged.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? CIMStatusCode
        {
            get
            {
                // This is a separate property map from the one in MSFT_SoftError. A change to one
                // of the duplicated getters, such as its cast type, must be repeated in each
                // soft-error class to keep them alike.
                return ManagementObject["CIMStatusCode"] as uint?;
            }
            set
            {
                ManagementObject["CIMStatusCode"] = value;
            }
        }

        public string CIMStatusCodeDescription
        {
            get
            {
                return ManagementObject["CIMStatusCodeDescription"] as string;
            }
            set
            {
                ManagementObject["CIMStatusCodeDescription"] = value;
            }
        }

        public string ErrorSource
        {
            get
            {
                return ManagementObject["ErrorSource"] as string;
            }
            set
            {
                ManagementObject["ErrorSource"] = value;
            }
        }

        public uint? ErrorSourceFormat
        {
            get
            {
                return ManagementObject["ErrorSourceFormat"] as uint?;
            }
            set
            {
                ManagementObject["ErrorSourceFormat"] = value;
            }
        }

        public uint? ErrorType
        {
            get
            {
                return ManagementObject["ErrorType"] as uint?;
            }
            set
            {
                ManagementObject["ErrorType"] = value;
            }
        }

        public string Message
        {
            get
            {
                return ManagementObject["Message"] as string;
            }
            set
            {
                ManagementObject["Message"] = value;
            }
        }

        /// <summary>
        /// As in MSFT_SoftError, this gives null when the value is absent or is not a string array.
        /// </summary>
        public string[] MessageArguments
        {
            get
            {
                return ManagementObject["MessageArguments"] as string[];
            }
            set
            {
                ManagementObject["MessageArguments"] = value;
            }
        }

        public string MessageID
        {
            get
            {
                return ManagementObject["MessageID"] as string;
            }
            set
            {
                ManagementObject["MessageID"] = value;
            }
        }

        public string OtherErrorSourceFormat
        {
            get
            {
                return ManagementObject["OtherErrorSourceFormat"] as string;
            }
            set
            {
                ManagementObject["OtherErrorSourceFormat"] = value;
            }
        }

        public string OtherErrorType
        {
            get
            {
                return ManagementObject["OtherErrorType"] as string;
            }
            set
            {
                ManagementObject["OtherErrorType"] = value;
            }
        }

        public string OwningEntity
        {
            get
            {
                return ManagementObject["OwningEntity"] as string;
            }
            set
            {
                ManagementObject["OwningEntity"] = value;
            }
        }

        public uint? PerceivedSeverity
        {
            get
            {
                return ManagementObject["PerceivedSeverity"] as uint?;
            }
            set
            {
                ManagementObject["PerceivedSeverity"] = value;
            }
        }

        public uint? ProbableCause
        {
            get
            {
                return ManagementObject["ProbableCause"] as uint?;
            }
            set
            {
                ManagementObject["ProbableCause"] = value;
            }
        }

        public string ProbableCauseDescription
        {
            get
            {
                return ManagementObject["ProbableCauseDescription"] as string;
            }
            set
            {
                ManagementObject["ProbableCauseDescription"] = value;
            }
        }

        public string[] RecommendedActions
        {
            get
            {
                return ManagementObject["RecommendedActions"] as string[];
            }
            set
            {
                ManagementObject["RecommendedActions"] = value;
            }
        }

        /// <summary>
        /// Keeps the given reference with no null check. Only GetInstances below and outside
        /// callers create these wrappers.
        /// </summary>
        public MSFT_SoftError_EmptyCache(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Follows the same sequence as MSFT_SoftError.GetInstances: connect, build the query, add
        /// the optional filter, apply the minutes-based timeout, then wrap each result. Only the
        /// queried class name differs.
        /// </summary>
        public static IList<MSFT_SoftError_EmptyCache> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<MSFT_SoftError_EmptyCache>();
            var managementPath = new ManagementScope($@"\\{computerName}\Root\Microsoft\Windows\Storage");
            managementPath.Connect();
            // The class name in this literal is the only thing that selects which instances come
            // back. The scope path and the rest of the query match the other wrappers.
            var queryString = "SELECT * FROM MSFT_SoftError_EmptyCache";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += $" WHERE {filter}";
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(managementPath, query);
            // connectTimeout is again read as minutes, so a value of 1 limits the search to one
            // minute.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (var instance in searcher.Get())
            {
                instances.Add(new MSFT_SoftError_EmptyCache((ManagementObject)instance));
            }
            return instances;
        }
    }
    
    // MSFT_SoftError_NotInCache
    public class MSFT_SoftError_NotInCache
    {
        /// <summary>
        /// Holds the wrapped instance for the not-in-cache soft-error class. Its property set and
        /// null-on-mismatch reads match the other soft-error wrappers.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? CIMStatusCode
        {
            get
            {
                // A boxed value of any type other than uint reads as null here. The cast never
                // converts between numeric types.
                return ManagementObject["CIMStatusCode"] as uint?;
            }
            set
            {
                ManagementObject["CIMStatusCode"] = value;
            }
        }

        public string CIMStatusCodeDescription
        {
            get
            {
                return ManagementObject["CIMStatusCodeDescription"] as string;
            }
            set
            {
                ManagementObject["CIMStatusCodeDescription"] = value;
            }
        }

        public string ErrorSource
        {
            get
            {
                return ManagementObject["ErrorSource"] as string;
            }
            set
            {
                ManagementObject["ErrorSource"] = value;
            }
        }

        public uint? ErrorSourceFormat
        {
            get
            {
                return ManagementObject["ErrorSourceFormat"] as uint?;
            }
            set
            {
                ManagementObject["ErrorSourceFormat"] = value;
            }
        }

        public uint? ErrorType
        {
            get
            {
                return ManagementObject["ErrorType"] as uint?;
            }
            set
            {
                ManagementObject["ErrorType"] = value;
            }
        }

        public string Message
        {
            get
            {
                return ManagementObject["Message"] as string;
            }
            set
            {
                ManagementObject["Message"] = value;
            }
        }

        public string[] MessageArguments
        {
            get
            {
                return ManagementObject["MessageArguments"] as string[];
            }
            set
            {
                ManagementObject["MessageArguments"] = value;
            }
        }

        public string MessageID
        {
            get
            {
                return ManagementObject["MessageID"] as string;
            }
            set
            {
                ManagementObject["MessageID"] = value;
            }
        }

        public string OtherErrorSourceFormat
        {
            get
            {
                return ManagementObject["OtherErrorSourceFormat"] as string;
            }
            set
            {
                ManagementObject["OtherErrorSourceFormat"] = value;
            }
        }

        public string OtherErrorType
        {
            get
            {
                return ManagementObject["OtherErrorType"] as string;
            }
            set
            {
                ManagementObject["OtherErrorType"] = value;
            }
        }

        public string OwningEntity
        {
            get
            {
                return ManagementObject["OwningEntity"] as string;
            }
            set
            {
                ManagementObject["OwningEntity"] = value;
            }
        }

        public uint? PerceivedSeverity
        {
            get
            {
                return ManagementObject["PerceivedSeverity"] as uint?;
            }
            set
            {
                ManagementObject["PerceivedSeverity"] = value;
            }
        }

        public uint? ProbableCause
        {
            get
            {
                return ManagementObject["ProbableCause"] as uint?;
            }
            set
            {
                ManagementObject["ProbableCause"] = value;
            }
        }

        public string ProbableCauseDescription
        {
            get
            {
                return ManagementObject["ProbableCauseDescription"] as string;
            }
            set
            {
                ManagementObject["ProbableCauseDescription"] = value;
            }
        }

        public string[] RecommendedActions
        {
            get
            {
                return ManagementObject["RecommendedActions"] as string[];
            }
            set
            {
                ManagementObject["RecommendedActions"] = value;
            }
        }

        /// <summary>
        /// Wraps the instance as given. No query runs and nothing is copied at construction time.
        /// </summary>
        public MSFT_SoftError_NotInCache(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Builds the same scope and query shape as the other wrappers, with
        /// MSFT_SoftError_NotInCache as the target class. An empty filter returns every instance of
        /// that class.
        /// </summary>
        public static IList<MSFT_SoftError_NotInCache> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<MSFT_SoftError_NotInCache>();
            var managementPath = new ManagementScope($@"\\{computerName}\Root\Microsoft\Windows\Storage");
            managementPath.Connect();
            var queryString = "SELECT * FROM MSFT_SoftError_NotInCache";
            if (!string.IsNullOrEmpty(filter))
            {
                // The condition is appended as-is after " WHERE ". For example, filter "ErrorType
                // = 1" yields "SELECT * FROM MSFT_SoftError_NotInCache WHERE ErrorType = 1".
                queryString += $" WHERE {filter}";
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(managementPath, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (var instance in searcher.Get())
            {
                instances.Add(new MSFT_SoftError_NotInCache((ManagementObject)instance));
            }
            return instances;
        }
    }
    
    // MSFT_SoftError_NotAuthenticated
    public class MSFT_SoftError_NotAuthenticated
    {
        /// <summary>
        /// Holds the wrapped instance for the not-authenticated soft-error class. It has the same
        /// fifteen mapped properties as MSFT_SoftError.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? CIMStatusCode
        {
            get
            {
                return ManagementObject["CIMStatusCode"] as uint?;
            }
            set
            {
                // Writes go only to the local ManagementObject. A later read through this wrapper
                // sees the new value, but the provider is not updated by anything shown here.
                ManagementObject["CIMStatusCode"] = value;
            }
        }

        public string CIMStatusCodeDescription
        {
            get
            {
                return ManagementObject["CIMStatusCodeDescription"] as string;
            }
            set
            {
                ManagementObject["CIMStatusCodeDescription"] = value;
            }
        }

        public string ErrorSource
        {
            get
            {
                return ManagementObject["ErrorSource"] as string;
            }
            set
            {
                ManagementObject["ErrorSource"] = value;
            }
        }

        public uint? ErrorSourceFormat
        {
            get
            {
                return ManagementObject["ErrorSourceFormat"] as uint?;
            }
            set
            {
                ManagementObject["ErrorSourceFormat"] = value;
            }
        }

        public uint? ErrorType
        {
            get
            {
                return ManagementObject["ErrorType"] as uint?;
            }
            set
            {
                ManagementObject["ErrorType"] = value;
            }
        }

        public string Message
        {
            get
            {
                return ManagementObject["Message"] as string;
            }
            set
            {
                ManagementObject["Message"] = value;
            }
        }

        public string[] MessageArguments
        {
            get
            {
                return ManagementObject["MessageArguments"] as string[];
            }
            set
            {
                ManagementObject["MessageArguments"] = value;
            }
        }

        public string MessageID
        {
            get
            {
                return ManagementObject["MessageID"] as string;
            }
            set
            {
                ManagementObject["MessageID"] = value;
            }
        }

        public string OtherErrorSourceFormat
        {
            get
            {
                return ManagementObject["OtherErrorSourceFormat"] as string;
            }
            set
            {
                ManagementObject["OtherErrorSourceFormat"] = value;
            }
        }

        public string OtherErrorType
        {
            get
            {
                return ManagementObject["OtherErrorType"] as string;
            }
            set
            {
                ManagementObject["OtherErrorType"] = value;
            }
        }

        public string OwningEntity
        {
            get
            {
                return ManagementObject["OwningEntity"] as string;
            }
            set
            {
                ManagementObject["OwningEntity"] = value;
            }
        }

        public uint? PerceivedSeverity
        {
            get
            {
                return ManagementObject["PerceivedSeverity"] as uint?;
            }
            set
            {
                ManagementObject["PerceivedSeverity"] = value;
            }
        }

        public uint? ProbableCause
        {
            get
            {
                return ManagementObject["ProbableCause"] as uint?;
            }
            set
            {
                ManagementObject["ProbableCause"] = value;
            }
        }

        public string ProbableCauseDescription
        {
            get
            {
                return ManagementObject["ProbableCauseDescription"] as string;
            }
            set
            {
                ManagementObject["ProbableCauseDescription"] = value;
            }
        }

        public string[] RecommendedActions
        {
            get
            {
                return ManagementObject["RecommendedActions"] as string[];
            }
            set
            {
                ManagementObject["RecommendedActions"] = value;
            }
        }

        /// <summary>
        /// Stores the reference unchecked. Passing null defers the failure to the first property
        /// read or write.
        /// </summary>
        public MSFT_SoftError_NotAuthenticated(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Connects and queries in the same order as the other GetInstances methods. If there are
        /// no matching instances, the result is an empty list rather than an exception.
        /// </summary>
        public static IList<MSFT_SoftError_NotAuthenticated> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<MSFT_SoftError_NotAuthenticated>();
            var managementPath = new ManagementScope($@"\\{computerName}\Root\Microsoft\Windows\Storage");
            managementPath.Connect();
            var queryString = "SELECT * FROM MSFT_SoftError_NotAuthenticated";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += $" WHERE {filter}";
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(managementPath, query);
            // The search timeout is built from minutes, not seconds. The default of 20 therefore
            // allows the search up to 20 minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (var instance in searcher.Get())
            {
                instances.Add(new MSFT_SoftError_NotAuthenticated((ManagementObject)instance));
            }
            return instances;
        }
    }
    
    // MSFT_SoftError_RelativePath
    public class MSFT_SoftError_RelativePath
    {
        /// <summary>
        /// Holds the wrapped instance for the relative-path soft-error class. Reads and writes
        /// follow the same per-name mapping as the other soft-error wrappers.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? CIMStatusCode
        {
            get
            {
                return ManagementObject["CIMStatusCode"] as uint?;
            }
            set
            {
                ManagementObject["CIMStatusCode"] = value;
            }
        }

        public string CIMStatusCodeDescription
        {
            get
            {
                return ManagementObject["CIMStatusCodeDescription"] as string;
            }
            set
            {
                ManagementObject["CIMStatusCodeDescription"] = value;
            }
        }

        public string ErrorSource
        {
            get
            {
                return ManagementObject["ErrorSource"] as string;
            }
            set
            {
                ManagementObject["ErrorSource"] = value;
            }
        }

        public uint? ErrorSourceFormat
        {
            get
            {
                return ManagementObject["ErrorSourceFormat"] as uint?;
            }
            set
            {
                ManagementObject["ErrorSourceFormat"] = value;
            }
        }

        public uint? ErrorType
        {
            get
            {
                return ManagementObject["ErrorType"] as uint?;
            }
            set
            {
                ManagementObject["ErrorType"] = value;
            }
        }

        public string Message
        {
            get
            {
                return ManagementObject["Message"] as string;
            }
            set
            {
                ManagementObject["Message"] = value;
            }
        }

        public string[] MessageArguments
        {
            get
            {
                return ManagementObject["MessageArguments"] as string[];
            }
            set
            {
                ManagementObject["MessageArguments"] = value;
            }
        }

        public string MessageID
        {
            get
            {
                return ManagementObject["MessageID"] as string;
            }
            set
            {
                ManagementObject["MessageID"] = value;
            }
        }

        public string OtherErrorSourceFormat
        {
            get
            {
                return ManagementObject["OtherErrorSourceFormat"] as string;
            }
            set
            {
                ManagementObject["OtherErrorSourceFormat"] = value;
            }
        }

        public string OtherErrorType
        {
            get
            {
                return ManagementObject["OtherErrorType"] as string;
            }
            set
            {
                ManagementObject["OtherErrorType"] = value;
            }
        }

        public string OwningEntity
        {
            get
            {
                return ManagementObject["OwningEntity"] as string;
            }
            set
            {
                ManagementObject["OwningEntity"] = value;
            }
        }

        public uint? PerceivedSeverity
        {
            get
            {
                return ManagementObject["PerceivedSeverity"] as uint?;
            }
            set
            {
                ManagementObject["PerceivedSeverity"] = value;
            }
        }

        public uint? ProbableCause
        {
            get
            {
                return ManagementObject["ProbableCause"] as uint?;
            }
            set
            {
                ManagementObject["ProbableCause"] = value;
            }
        }

        public string ProbableCauseDescription
        {
            get
            {
                return ManagementObject["ProbableCauseDescription"] as string;
            }
            set
            {
                ManagementObject["ProbableCauseDescription"] = value;
            }
        }

        public string[] RecommendedActions
        {
            get
            {
                // Returns the stored array reference cast to string[], or null when the property
                // is null or has another element type.
                return ManagementObject["RecommendedActions"] as string[];
            }
            set
            {
                ManagementObject["RecommendedActions"] = value;
            }
        }

        /// <summary>
        /// Keeps the given instance without validation. This wrapper is otherwise built by its own
        /// GetInstances below.
        /// </summary>
        public MSFT_SoftError_RelativePath(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Runs "SELECT * FROM MSFT_SoftError_RelativePath" against the storage namespace on
        /// computerName, adds the filter when it is non-empty, and wraps each result.
        /// </summary>
        public static IList<MSFT_SoftError_RelativePath> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<MSFT_SoftError_RelativePath>();
            var managementPath = new ManagementScope($@"\\{computerName}\Root\Microsoft\Windows\Storage");
            managementPath.Connect();
            var queryString = "SELECT * FROM MSFT_SoftError_RelativePath";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += $" WHERE {filter}";
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(managementPath, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (var instance in searcher.Get())
            {
                // The cast to ManagementObject matches what the constructor expects, for each item
                // the search enumerates.
                instances.Add(new MSFT_SoftError_RelativePath((ManagementObject)instance));
            }
            return instances;
        }
    }
    
    
    // __SecurityRelatedClass
    public class __SecurityRelatedClass
    {
        /// <summary>
        /// This wrapper maps no properties. Callers who need values read them through this
        /// ManagementObject directly by name.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public __SecurityRelatedClass(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Queries __SecurityRelatedClass in the storage namespace. Connection, filter and timeout
        /// handling are the same as in the soft-error wrappers, and the result holds bare instances
        /// with no typed properties.
        /// </summary>
        public static IList<__SecurityRelatedClass> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<__SecurityRelatedClass>();
            var managementPath = new ManagementScope($@"\\{computerName}\Root\Microsoft\Windows\Storage");
            managementPath.Connect();
            // The target class is fixed in this string. The optional filter is the only part of
            // the query a caller can change.
            var queryString = "SELECT * FROM __SecurityRelatedClass";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += $" WHERE {filter}";
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(managementPath, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (var instance in searcher.Get())
            {
                instances.Add(new __SecurityRelatedClass((ManagementObject)instance));
            }
            return instances;
        }
    }
    
    // __Trustee
    public class __Trustee
    {
        /// <summary>
        /// Holds the wrapped __Trustee instance. Its string, uint? and ulong? properties follow the
        /// same null-on-mismatch casting as the other wrappers.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public string Domain
        {
            get
            {
                return ManagementObject["Domain"] as string;
            }
            set
            {
                ManagementObject["Domain"] = value;
            }
        }

        public string Name
        {
            get
            {
                return ManagementObject["Name"] as string;
            }
            set
            {
                ManagementObject["Name"] = value;
            }
        }

        public byte?[] SID
        {
            get
            {
                // Unlike the other getters, this one does not use `as`. It passes the raw SID
                // value to ToNullableByteArray on the CIM_VolatileStorage class and returns
                // whatever that helper produces as a byte?[].
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SID"]);
            }
            set
            {
                // The setter stores the byte?[] exactly as given, without passing it back through
                // the helper the getter uses. As a result, the write path and the read path handle
                // the value differently.
                ManagementObject["SID"] = value;
            }
        }

        public uint? SidLength
        {
            get
            {
                // This gives null unless the boxed value is exactly a uint. Nothing here checks it
                // against the length of the SID array.
                return ManagementObject["SidLength"] as uint?;
            }
            set
            {
                ManagementObject["SidLength"] = value;
            }
        }

        public string SIDString
        {
            get
            {
                return ManagementObject["SIDString"] as string;
            }
            set
            {
                ManagementObject["SIDString"] = value;
            }
        }

        public ulong? TIME_CREATED
        {
            get
            {
                // TIME_CREATED is read as ulong?, so any other boxed numeric type, or a null
                // value, reads as null.
                return ManagementObject["TIME_CREATED"] as ulong?;
            }
            set
            {
                ManagementObject["TIME_CREATED"] = value;
            }
        }

        public __Trustee(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Queries __Trustee in the storage namespace and wraps each instance. Filter and timeout
        /// behave as in every other GetInstances here.
        /// </summary>
        public static IList<__Trustee> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<__Trustee>();
            var managementPath = new ManagementScope($@"\\{computerName}\Root\Microsoft\Windows\Storage");
            managementPath.Connect();
            var queryString = "SELECT * FROM __Trustee";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += $" WHERE {filter}";
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(managementPath, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (var instance in searcher.Get())
            {
                instances.Add(new __Trustee((ManagementObject)instance));
            }
            return instances;
        }
    }
    
    // __NTLMUser9X
    public class __NTLMUser9X
    {
        /// <summary>
        /// Holds the wrapped __NTLMUser9X instance. Unlike the uint? wrappers above, its numeric
        /// properties are read as int?.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public string Authority
        {
            get
            {
                return ManagementObject["Authority"] as string;
            }
            set
            {
                ManagementObject["Authority"] = value;
            }
        }

        public int? Flags
        {
            get
            {
                // `as int?` only matches a boxed int. For example, a boxed uint or short read here
                // returns null rather than a converted number.
                return ManagementObject["Flags"] as int?;
            }
            set
            {
                ManagementObject["Flags"] = value;
            }
        }

        /// <summary>
        /// The mask is returned as the raw int stored by WMI. No bits are decoded or checked.
        /// </summary>
        public int? Mask
        {
            get
            {
                return ManagementObject["Mask"] as int?;
            }
            set
            {
                ManagementObject["Mask"] = value;
            }
        }

        public string Name
        {
            get
            {
                return ManagementObject["Name"] as string;
            }
            set
            {
                ManagementObject["Name"] = value;
            }
        }

        public int? Type
        {
            get
            {
                return ManagementObject["Type"] as int?;
            }
            set
            {
                ManagementObject["Type"] = value;
            }
        }

        /// <summary>
        /// Stores the instance without checks, like the other constructors in this namespace.
        /// </summary>
        public __NTLMUser9X(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Runs "SELECT * FROM __NTLMUser9X" against the storage namespace with the same connect,
        /// filter, timeout and wrap steps as the other wrappers.
        /// </summary>
        public static IList<__NTLMUser9X> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<__NTLMUser9X>();
            var managementPath = new ManagementScope($@"\\{computerName}\Root\Microsoft\Windows\Storage");
            managementPath.Connect();
            var queryString = "SELECT * FROM __NTLMUser9X";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += $" WHERE {filter}";
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(managementPath, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (var instance in searcher.Get())
            {
                instances.Add(new __NTLMUser9X((ManagementObject)instance));
            }
            return instances;
        }
    }
    
    // __ACE
    public class __ACE
    {
        /// <summary>
        /// Holds the wrapped __ACE instance. Its flag and mask properties are uint?, and its
        /// trustee is left untyped.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? AccessMask
        {
            get
            {
                // The access mask comes back as the raw uint, or as null when the value is null or
                // a different boxed type. No bits are interpreted here.
                return ManagementObject["AccessMask"] as uint?;
            }
            set
            {
                ManagementObject["AccessMask"] = value;
            }
        }

        public uint? AceFlags
        {
            get
            {
                return ManagementObject["AceFlags"] as uint?;
            }
            set
            {
                ManagementObject["AceFlags"] = value;
            }
        }

        public uint? AceType
        {
            get
            {
                return ManagementObject["AceType"] as uint?;
            }
            set
            {
                ManagementObject["AceType"] = value;
            }
        }

        public string GuidInheritedObjectType
        {
            get
            {
                // The GUID is returned as a string with no parsing into Guid, so whatever text WMI
                // holds passes through unchanged.
                return ManagementObject["GuidInheritedObjectType"] as string;
            }
            set
            {
                ManagementObject["GuidInheritedObjectType"] = value;
            }
        }

        public string GuidObjectType
        {
            get
            {
                return ManagementObject["GuidObjectType"] as string;
            }
            set
            {
                ManagementObject["GuidObjectType"] = value;
            }
        }

        public ulong? TIME_CREATED
        {
            get
            {
                return ManagementObject["TIME_CREATED"] as ulong?;
            }
            set
            {
                ManagementObject["TIME_CREATED"] = value;
            }
        }

        /// <summary>
        /// Returned and stored as a plain object, with no cast or wrapping into the __Trustee class
        /// above. Callers must inspect or cast the value themselves.
        /// </summary>
        public object Trustee
        {
            get
            {
                return ManagementObject["Trustee"];
            }
            set
            {
                ManagementObject["Trustee"] = value;
            }
        }

        public __ACE(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Queries __ACE in the storage namespace and wraps each result. The filter text and the
        /// minutes-based timeout follow the same rules as the other GetInstances methods.
        /// </summary>
        public static IList<__ACE> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<__ACE>();
            var managementPath = new ManagementScope($@"\\{computerName}\Root\Microsoft\Windows\Storage");
            managementPath.Connect();
            var queryString = "SELECT * FROM __ACE";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += $" WHERE {filter}";
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(managementPath, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (var instance in searcher.Get())
            {
                instances.Add(new __ACE((ManagementObject)instance));
            }
            return instances;
        }
    }
    
    // __SecurityDescriptor
    public class __SecurityDescriptor
    {
        /// <summary>
        /// Holds the wrapped __SecurityDescriptor instance. Its access lists and its owner and
        /// group are returned untyped rather than as wrapper classes.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? ControlFlags
        {
            get
            {
                return ManagementObject["ControlFlags"] as uint?;
            }
            set
            {
                ManagementObject["ControlFlags"] = value;
            }
        }

        public object[] DACL
        {
            get
            {
                // `as object[]` gives null when the property is null or is not an object array.
                // Otherwise the stored entries come back unconverted, not as __ACE wrappers.
                return ManagementObject["DACL"] as object[];
            }
            set
            {
                ManagementObject["DACL"] = value;
            }
        }

        public object Group
        {
            get
            {
                // Returned as the raw value from the indexer, so no cast can turn a value into
                // null here. A null result means WMI itself holds null.
                return ManagementObject["Group"];
            }
            set
            {
                ManagementObject["Group"] = value;
            }
        }

        public object Owner
        {
            get
            {
                return ManagementObject["Owner"];
            }
            set
            {
                ManagementObject["Owner"] = value;
            }
        }

        public object[] SACL
        {
            get
            {
                // Follows the same rule as DACL: a non-object[] value or null reads as null, and
                // the entries are not wrapped.
                return ManagementObject["SACL"] as object[];
            }
            set
            {
                ManagementObject["SACL"] = value;
            }
        }

        public ulong? TIME_CREATED
        {
            get
            {
                return ManagementObject["TIME_CREATED"] as ulong?;
            }
            set
            {
                ManagementObject["TIME_CREATED"] = value;
            }
        }

        public __SecurityDescriptor(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Runs the final query of this set, "SELECT * FROM __SecurityDescriptor", using the same
        /// scope path, filter concatenation, minutes-based timeout and wrapping loop as every other
        /// wrapper.
        /// </summary>
        public static IList<__SecurityDescriptor> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<__SecurityDescriptor>();
            var managementPath = new ManagementScope($@"\\{computerName}\Root\Microsoft\Windows\Storage");
            managementPath.Connect();
            var queryString = "SELECT * FROM __SecurityDescriptor";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += $" WHERE {filter}";
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(managementPath, query);
            // As elsewhere, the TimeSpan is built as hours, minutes, seconds, so connectTimeout 20
            // becomes 20 minutes for this search.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (var instance in searcher.Get())
            {
                instances.Add(new __SecurityDescriptor((ManagementObject)instance));
            }
            return instances;
        }
    }
}
