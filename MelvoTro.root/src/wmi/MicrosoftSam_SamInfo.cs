/*
 * Wraps instances of the security-account-manager trace classes in the Root\WMI namespace, so
 * callers get typed lists instead of raw search results. Every class uses the same pattern: a
 * static GetInstances builds a scope for the named computer, connects, runs a "select *" query on
 * the class whose name matches the wrapper, and wraps each returned object. A wrapper holds only a
 * reference to its ManagementObject, so each property read or write goes straight through that
 * object's indexer and nothing is cached. No state is shared between classes or between calls, and
 * calls need no set order.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    /// <summary>
    /// Typed view over one SamEnumUsersInDom_Start instance. Each property access reads the held
    /// ManagementObject again, so replacing that object changes what the properties return from
    /// then on.
    /// </summary>
    public class SamEnumUsersInDom_Start
    {
        public string Client {
            get { 
                // The "is string" test guards the cast. A null property value, or a value of
                // another type, yields null instead of an InvalidCastException, so a null result
                // does not say which case occurred. If ManagementObject itself is null, the
                // indexer access throws NullReferenceException.
                return ManagementObject["Client"] is string ? (string)ManagementObject["Client"] : null; 
            }
            set { 
                // Assignment changes only the in-memory instance held here. Nothing in this class
                // calls Put, so the value is never written back to the computer the instance came
                // from.
                ManagementObject["Client"] = value;
            }
        }

        public string Sam {
            get { 
                return ManagementObject["Sam"] is string ? (string)ManagementObject["Sam"] : null; 
            }
            set { 
                ManagementObject["Sam"] = value;
            }
        }

        public string Sid {
            get { 
                return ManagementObject["Sid"] is string ? (string)ManagementObject["Sid"] : null; 
            }
            set { 
                ManagementObject["Sid"] = value;
            }
        }

        public Nullable<UInt32> Version {
            get { 
                // The boxed value must be exactly UInt32 for the test to pass. A stored 2u returns
                // 2, an absent value returns null, and a boxed Int32 or UInt64 holding the same
                // number also returns null.
                return ManagementObject["Version"] is UInt32 ? (UInt32)ManagementObject["Version"] : (UInt32?)null; 
            }
            set { 
                // A null Nullable boxes to null, so assigning null clears the property on the
                // local instance. A value such as 3 boxes to a plain UInt32, which the getter
                // above accepts.
                ManagementObject["Version"] = value;
            }
        }

        /// <summary>
        /// The public setter lets callers swap the underlying object. All four typed properties
        /// follow the new reference on their next access.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Stores the reference without copying or checking it. A null argument is accepted here
        /// and only fails later, when a property is read or written.
        /// </summary>
        public SamEnumUsersInDom_Start(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Returns a new list on every call; the list is empty, not null, when nothing matches.
        /// Exceptions from connecting or querying propagate out of this method, so a caller never
        /// receives a partly filled list.
        /// </summary>
        public static IList<SamEnumUsersInDom_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<SamEnumUsersInDom_Start>();
            // With the default ".", the path becomes \\.\Root\WMI, which is the local machine;
            // with "srv01" it becomes \\srv01\Root\WMI. No ConnectionOptions are supplied, so a
            // remote connection uses the credentials of the running process.
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connecting here, before the query is built, makes an unreachable host or denied
            // access surface as an exception at this point rather than during enumeration.
            scope.Connect();
            var queryText = "select * from SamEnumUsersInDom_Start";
            // IsNullOrEmpty treats both null and "" as meaning no where clause. A filter made only
            // of spaces passes this test and produces a query ending in " where ", which WMI
            // rejects when the query runs.
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended verbatim as a WQL condition. For example, filter "Version
                // = 2" yields "select * from SamEnumUsersInDom_Start where Version = 2".
                queryText = queryText + " where " + filter;
            }
            var query = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, query);
            // The TimeSpan arguments are hours, minutes and seconds, so connectTimeout counts
            // minutes: the default 20 gives 00:20:00. It is set before Get() because the searcher
            // reads its options when the query runs. The Connect call above does not use this
            // value.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Get() runs the query. Each result arrives typed as ManagementBaseObject, and the
            // cast assumes it is a ManagementObject, which holds for instance queries like this
            // one.
            foreach (var obj in searcher.Get())
            {
                result.Add(new SamEnumUsersInDom_Start((ManagementObject)obj));
            }
            return result;
        }
    }

    /// <summary>
    /// Has no typed properties. Callers read values through ManagementObject["Name"], which returns
    /// object, so they need their own type checks like those on the _Start classes.
    /// </summary>
    public class SamEnumUsersInDom_End
    {
        public ManagementObject ManagementObject { get; set; }

        public SamEnumUsersInDom_End(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Follows the same steps as SamEnumUsersInDom_Start.GetInstances, but the query names
        /// SamEnumUsersInDom_End. Each call builds and connects its own scope, so nothing is reused
        /// between calls.
        /// </summary>
        public static IList<SamEnumUsersInDom_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<SamEnumUsersInDom_End>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            // The class name inside this string is the only link between the wrapper and the WMI
            // class it lists. Renaming one without the other makes the query target a different
            // class, or none.
            var queryText = "select * from SamEnumUsersInDom_End";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText = queryText + " where " + filter;
            }
            var query = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (var obj in searcher.Get())
            {
                result.Add(new SamEnumUsersInDom_End((ManagementObject)obj));
            }
            return result;
        }
    }

    public class SamEnumAliasesInDom
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Keeps the object exactly as passed in, so the same instance is reachable both through
        /// this wrapper and from wherever the caller got it.
        /// </summary>
        public SamEnumAliasesInDom(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        public static IList<SamEnumAliasesInDom> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<SamEnumAliasesInDom>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var queryText = "select * from SamEnumAliasesInDom";
            if (!string.IsNullOrEmpty(filter))
            {
                // The condition is placed after " where " without any quoting. String comparisons
                // inside it must therefore carry their own WQL quotes, as in Client = 'x'.
                queryText = queryText + " where " + filter;
            }
            var query = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (var obj in searcher.Get())
            {
                result.Add(new SamEnumAliasesInDom((ManagementObject)obj));
            }
            return result;
        }
    }

    /// <summary>
    /// Gives the same four typed accessors as SamEnumUsersInDom_Start, here over a
    /// SamEnumAliasesInDom_Start instance; only the queried class name differs.
    /// </summary>
    public class SamEnumAliasesInDom_Start
    {
        public string Client {
            get { 
                return ManagementObject["Client"] is string ? (string)ManagementObject["Client"] : null; 
            }
            set { 
                ManagementObject["Client"] = value;
            }
        }

        public string Sam {
            get { 
                return ManagementObject["Sam"] is string ? (string)ManagementObject["Sam"] : null; 
            }
            set { 
                ManagementObject["Sam"] = value;
            }
        }

        public string Sid {
            get { 
                // A Sid value is returned only when it is stored as a string. Any other
                // representation, such as an array, makes the getter return null rather than fail.
                return ManagementObject["Sid"] is string ? (string)ManagementObject["Sid"] : null; 
            }
            set { 
                ManagementObject["Sid"] = value;
            }
        }

        public Nullable<UInt32> Version {
            get { 
                return ManagementObject["Version"] is UInt32 ? (UInt32)ManagementObject["Version"] : (UInt32?)null; 
            }
            set { 
                // Setting Version to 7 stores a boxed UInt32 of 7 on the local instance. Reading
                // it back then passes the "is UInt32" test and returns 7.
                ManagementObject["Version"] = value;
            }
        }

        public ManagementObject ManagementObject { get; set; }

        public SamEnumAliasesInDom_Start(ManagementObject obj)
        {
            // The wrapper and the search result share one object. Two wrappers built on the same
            // object therefore see each other's property assignments.
            this.ManagementObject = obj;
        }

        public static IList<SamEnumAliasesInDom_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<SamEnumAliasesInDom_Start>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var queryText = "select * from SamEnumAliasesInDom_Start";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText = queryText + " where " + filter;
            }
            var query = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, query);
            // A connectTimeout of 1 gives one minute, and 0 gives a zero TimeSpan. The value is
            // passed through unchecked.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (var obj in searcher.Get())
            {
                result.Add(new SamEnumAliasesInDom_Start((ManagementObject)obj));
            }
            return result;
        }
    }

    public class SamEnumAliasesInDom_End
    {
        public ManagementObject ManagementObject { get; set; }

        public SamEnumAliasesInDom_End(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Wraps every SamEnumAliasesInDom_End instance that the query yields, in the order
        /// searcher.Get() enumerates them. The list count equals the number of objects returned.
        /// </summary>
        public static IList<SamEnumAliasesInDom_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<SamEnumAliasesInDom_End>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var queryText = "select * from SamEnumAliasesInDom_End";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText = queryText + " where " + filter;
            }
            var query = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (var obj in searcher.Get())
            {
                result.Add(new SamEnumAliasesInDom_End((ManagementObject)obj));
            }
            return result;
        }
    }

    /// <summary>
    /// Holds a SamConnect instance with no typed accessors. All property access goes through the
    /// public ManagementObject.
    /// </summary>
    public class SamConnect
    {
        public ManagementObject ManagementObject { get; set; }

        public SamConnect(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        public static IList<SamConnect> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<SamConnect>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var queryText = "select * from SamConnect";
            if (!string.IsNullOrEmpty(filter))
            {
                // A condition naming a property the class does not have is rejected by WMI when
                // Get() runs. By then Connect has already succeeded, so the failure comes from the
                // enumeration, not the connection.
                queryText = queryText + " where " + filter;
            }
            var query = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (var obj in searcher.Get())
            {
                result.Add(new SamConnect((ManagementObject)obj));
            }
            return result;
        }
    }

    /// <summary>
    /// Typed view over a SamConnect_Start instance, with the same getter and setter rules as the
    /// other _Start wrappers.
    /// </summary>
    public class SamConnect_Start
    {
        public string Client {
            get { 
                // Reads the Client value afresh on each access. Two reads can differ if the held
                // object was changed in between through the indexer or the setter.
                return ManagementObject["Client"] is string ? (string)ManagementObject["Client"] : null; 
            }
            set { 
                ManagementObject["Client"] = value;
            }
        }

        public string Sam {
            get { 
                return ManagementObject["Sam"] is string ? (string)ManagementObject["Sam"] : null; 
            }
            set { 
                ManagementObject["Sam"] = value;
            }
        }

        public string Sid {
            get { 
                return ManagementObject["Sid"] is string ? (string)ManagementObject["Sid"] : null; 
            }
            set { 
                ManagementObject["Sid"] = value;
            }
        }

        public Nullable<UInt32> Version {
            get { 
                return ManagementObject["Version"] is UInt32 ? (UInt32)ManagementObject["Version"] : (UInt32?)null; 
            }
            set { 
                ManagementObject["Version"] = value;
            }
        }

        public ManagementObject ManagementObject { get; set; }

        public SamConnect_Start(ManagementObject obj)
        {
            // The constructor does no querying of its own. Wrapping an object obtained elsewhere
            // gives the same accessors as one returned by GetInstances.
            this.ManagementObject = obj;
        }

        public static IList<SamConnect_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<SamConnect_Start>();
            // Each call creates a new ManagementScope and connects it. Calling this repeatedly for
            // the same computer reconnects every time.
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var queryText = "select * from SamConnect_Start";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText = queryText + " where " + filter;
            }
            var query = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (var obj in searcher.Get())
            {
                result.Add(new SamConnect_Start((ManagementObject)obj));
            }
            return result;
        }
    }

    public class SamConnect_End
    {
        public ManagementObject ManagementObject { get; set; }

        public SamConnect_End(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Lists SamConnect_End instances. With the defaults, the call targets the local computer,
        /// applies no filter and uses a twenty-minute query timeout.
        /// </summary>
        public static IList<SamConnect_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<SamConnect_End>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var queryText = "select * from SamConnect_End";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText = queryText + " where " + filter;
            }
            var query = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (var obj in searcher.Get())
            {
                result.Add(new SamConnect_End((ManagementObject)obj));
            }
            return result;
        }
    }

    /// <summary>
    /// Carries only the raw SamQueryDisplayInfo instance. Values must be read through the indexer
    /// and cast by the caller.
    /// </summary>
    public class SamQueryDisplayInfo
    {
        public ManagementObject ManagementObject { get; set; }

        public SamQueryDisplayInfo(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        /// <summary>
        /// An empty filter is the default, so calling with no arguments returns every
        /// SamQueryDisplayInfo instance visible in Root\WMI on the local computer.
        /// </summary>
        public static IList<SamQueryDisplayInfo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<SamQueryDisplayInfo>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var queryText = "select * from SamQueryDisplayInfo";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText = queryText + " where " + filter;
            }
            var query = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (var obj in searcher.Get())
            {
                result.Add(new SamQueryDisplayInfo((ManagementObject)obj));
            }
            return result;
        }
    }

    /// <summary>
    /// Typed accessor wrapper for SamQueryDisplayInfo_Start instances. The properties read and
    /// write the same four names on the held object.
    /// </summary>
    public class SamQueryDisplayInfo_Start
    {
        public string Client {
            get { 
                return ManagementObject["Client"] is string ? (string)ManagementObject["Client"] : null; 
            }
            set { 
                ManagementObject["Client"] = value;
            }
        }

        public string Sam {
            get { 
                return ManagementObject["Sam"] is string ? (string)ManagementObject["Sam"] : null; 
            }
            set { 
                ManagementObject["Sam"] = value;
            }
        }

        public string Sid {
            get { 
                return ManagementObject["Sid"] is string ? (string)ManagementObject["Sid"] : null; 
            }
            set { 
                ManagementObject["Sid"] = value;
            }
        }

        public Nullable<UInt32> Version {
            get { 
                return ManagementObject["Version"] is UInt32 ? (UInt32)ManagementObject["Version"] : (UInt32?)null; 
            }
            set { 
                ManagementObject["Version"] = value;
            }
        }

        public ManagementObject ManagementObject { get; set; }

        public SamQueryDisplayInfo_Start(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        public static IList<SamQueryDisplayInfo_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<SamQueryDisplayInfo_Start>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var queryText = "select * from SamQueryDisplayInfo_Start";
            if (!string.IsNullOrEmpty(filter))
            {
                // For example, filter "Sam = 'x'" gives "select * from SamQueryDisplayInfo_Start
                // where Sam = 'x'"; an empty filter leaves just the select.
                queryText = queryText + " where " + filter;
            }
            var query = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (var obj in searcher.Get())
            {
                result.Add(new SamQueryDisplayInfo_Start((ManagementObject)obj));
            }
            return result;
        }
    }

    public class SamQueryDisplayInfo_End
    {
        public ManagementObject ManagementObject { get; set; }

        public SamQueryDisplayInfo_End(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Returns a fresh List on each call, so callers may add to it or remove from it without
        /// affecting later calls.
        /// </summary>
        public static IList<SamQueryDisplayInfo_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<SamQueryDisplayInfo_End>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var queryText = "select * from SamQueryDisplayInfo_End";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText = queryText + " where " + filter;
            }
            var query = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (var obj in searcher.Get())
            {
                result.Add(new SamQueryDisplayInfo_End((ManagementObject)obj));
            }
            return result;
        }
    }

    /// <summary>
    /// Raw wrapper for SamGetAliasMem instances; no property of the class is given a typed accessor
    /// here.
    /// </summary>
    public class SamGetAliasMem
    {
        public ManagementObject ManagementObject { get; set; }

        public SamGetAliasMem(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        /// <summary>
        /// The computer name is placed into the scope path without validation. An empty string
        /// gives the path \\\Root\WMI, which fails at Connect.
        /// </summary>
        public static IList<SamGetAliasMem> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<SamGetAliasMem>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var queryText = "select * from SamGetAliasMem";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText = queryText + " where " + filter;
            }
            var query = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (var obj in searcher.Get())
            {
                result.Add(new SamGetAliasMem((ManagementObject)obj));
            }
            return result;
        }
    }

    /// <summary>
    /// Typed view over SamGetAliasMem_Start, with Client, Sam, Sid and Version read from and
    /// written to the held object.
    /// </summary>
    public class SamGetAliasMem_Start
    {
        public string Client {
            get { 
                return ManagementObject["Client"] is string ? (string)ManagementObject["Client"] : null; 
            }
            set { 
                ManagementObject["Client"] = value;
            }
        }

        public string Sam {
            get { 
                return ManagementObject["Sam"] is string ? (string)ManagementObject["Sam"] : null; 
            }
            set { 
                ManagementObject["Sam"] = value;
            }
        }

        public string Sid {
            get { 
                return ManagementObject["Sid"] is string ? (string)ManagementObject["Sid"] : null; 
            }
            set { 
                ManagementObject["Sid"] = value;
            }
        }

        public Nullable<UInt32> Version {
            // Any non-UInt32 content, including null, becomes a null Nullable, so callers should
            // check HasValue before using Version.Value.
            get { 
                return ManagementObject["Version"] is UInt32 ? (UInt32)ManagementObject["Version"] : (UInt32?)null; 
            }
            set { 
                ManagementObject["Version"] = value;
            }
        }

        public ManagementObject ManagementObject { get; set; }

        public SamGetAliasMem_Start(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        public static IList<SamGetAliasMem_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<SamGetAliasMem_Start>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var queryText = "select * from SamGetAliasMem_Start";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText = queryText + " where " + filter;
            }
            var query = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (var obj in searcher.Get())
            {
                result.Add(new SamGetAliasMem_Start((ManagementObject)obj));
            }
            return result;
        }
    }

    public class SamGetAliasMem_End
    {
        public ManagementObject ManagementObject { get; set; }

        public SamGetAliasMem_End(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Lists SamGetAliasMem_End instances. Each object from the search is wrapped once, and no
        /// duplicates are removed.
        /// </summary>
        public static IList<SamGetAliasMem_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<SamGetAliasMem_End>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var queryText = "select * from SamGetAliasMem_End";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText = queryText + " where " + filter;
            }
            var query = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (var obj in searcher.Get())
            {
                result.Add(new SamGetAliasMem_End((ManagementObject)obj));
            }
            return result;
        }
    }

    /// <summary>
    /// Raw wrapper for SamSetInfoGrp instances, exposing only the ManagementObject reference.
    /// </summary>
    public class SamSetInfoGrp
    {
        public ManagementObject ManagementObject { get; set; }

        public SamSetInfoGrp(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        public static IList<SamSetInfoGrp> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<SamSetInfoGrp>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var queryText = "select * from SamSetInfoGrp";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText = queryText + " where " + filter;
            }
            var query = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (var obj in searcher.Get())
            {
                result.Add(new SamSetInfoGrp((ManagementObject)obj));
            }
            return result;
        }
    }

    /// <summary>
    /// Typed accessors over a SamSetInfoGrp_Start instance. A string set through Client, Sam or Sid
    /// is stored as is, and null clears the value.
    /// </summary>
    public class SamSetInfoGrp_Start
    {
        public string Client {
            get { 
                return ManagementObject["Client"] is string ? (string)ManagementObject["Client"] : null; 
            }
            set { 
                ManagementObject["Client"] = value;
            }
        }

        public string Sam {
            get { 
                return ManagementObject["Sam"] is string ? (string)ManagementObject["Sam"] : null; 
            }
            set { 
                ManagementObject["Sam"] = value;
            }
        }

        public string Sid {
            get { 
                return ManagementObject["Sid"] is string ? (string)ManagementObject["Sid"] : null; 
            }
            set { 
                ManagementObject["Sid"] = value;
            }
        }

        public Nullable<UInt32> Version {
            get { 
                return ManagementObject["Version"] is UInt32 ? (UInt32)ManagementObject["Version"] : (UInt32?)null; 
            }
            set { 
                // The setter stores whatever the Nullable holds. Since the getter accepts only a
                // boxed UInt32, a value set here always reads back unchanged.
                ManagementObject["Version"] = value;
            }
        }

        public ManagementObject ManagementObject { get; set; }

        public SamSetInfoGrp_Start(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        public static IList<SamSetInfoGrp_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<SamSetInfoGrp_Start>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var queryText = "select * from SamSetInfoGrp_Start";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText = queryText + " where " + filter;
            }
            var query = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (var obj in searcher.Get())
            {
                result.Add(new SamSetInfoGrp_Start((ManagementObject)obj));
            }
            return result;
        }
    }

    public class SamSetInfoGrp_End
    {
        public ManagementObject ManagementObject { get; set; }

        public SamSetInfoGrp_End(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Lists SamSetInfoGrp_End instances using the same connect, query and wrap sequence as the
        /// other wrappers.
        /// </summary>
        public static IList<SamSetInfoGrp_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<SamSetInfoGrp_End>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var queryText = "select * from SamSetInfoGrp_End";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText = queryText + " where " + filter;
            }
            var query = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (var obj in searcher.Get())
            {
                result.Add(new SamSetInfoGrp_End((ManagementObject)obj));
            }
            return result;
        }
    }

    /// <summary>
    /// Raw wrapper for SamChangePwdComputer instances. Its declaration sits before the _End and
    /// _Start wrappers, but none of these classes depends on another.
    /// </summary>
    public class SamChangePwdComputer
    {
        public ManagementObject ManagementObject { get; set; }

        public SamChangePwdComputer(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        public static IList<SamChangePwdComputer> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<SamChangePwdComputer>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var queryText = "select * from SamChangePwdComputer";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText = queryText + " where " + filter;
            }
            var query = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (var obj in searcher.Get())
            {
                result.Add(new SamChangePwdComputer((ManagementObject)obj));
            }
            return result;
        }
    }

    /// <summary>
    /// Raw wrapper for SamChangePwdComputer_End instances. Unlike the _Start classes, it offers no
    /// typed Version or Sid accessors.
    /// </summary>
    public class SamChangePwdComputer_End
    {
        public ManagementObject ManagementObject { get; set; }

        public SamChangePwdComputer_End(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        public static IList<SamChangePwdComputer_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<SamChangePwdComputer_End>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var queryText = "select * from SamChangePwdComputer_End";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText = queryText + " where " + filter;
            }
            var query = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (var obj in searcher.Get())
            {
                result.Add(new SamChangePwdComputer_End((ManagementObject)obj));
            }
            return result;
        }
    }

    /// <summary>
    /// Typed accessors over a SamChangePwdComputer_Start instance, following the same
    /// null-on-mismatch reading rule as the other _Start wrappers.
    /// </summary>
    public class SamChangePwdComputer_Start
    {
        public string Client {
            get { 
                return ManagementObject["Client"] is string ? (string)ManagementObject["Client"] : null; 
            }
            set { 
                ManagementObject["Client"] = value;
            }
        }

        public string Sam {
            get { 
                return ManagementObject["Sam"] is string ? (string)ManagementObject["Sam"] : null; 
            }
            set { 
                ManagementObject["Sam"] = value;
            }
        }

        public string Sid {
            get { 
                return ManagementObject["Sid"] is string ? (string)ManagementObject["Sid"] : null; 
            }
            set { 
                ManagementObject["Sid"] = value;
            }
        }

        public Nullable<UInt32> Version {
            get { 
                return ManagementObject["Version"] is UInt32 ? (UInt32)ManagementObject["Version"] : (UInt32?)null; 
            }
            set { 
                ManagementObject["Version"] = value;
            }
        }

        public ManagementObject ManagementObject { get; set; }

        public SamChangePwdComputer_Start(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        public static IList<SamChangePwdComputer_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<SamChangePwdComputer_Start>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            // The query selects all properties. Every wrapped object therefore carries the full
            // set of values the class defines, not only the four exposed as properties.
            var queryText = "select * from SamChangePwdComputer_Start";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText = queryText + " where " + filter;
            }
            var query = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (var obj in searcher.Get())
            {
                result.Add(new SamChangePwdComputer_Start((ManagementObject)obj));
            }
            return result;
        }
    }

    /// <summary>
    /// Raw wrapper for SamGetBootKeyInfo instances, giving access only through the ManagementObject
    /// indexer.
    /// </summary>
    public class SamGetBootKeyInfo
    {
        public ManagementObject ManagementObject { get; set; }

        public SamGetBootKeyInfo(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        public static IList<SamGetBootKeyInfo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<SamGetBootKeyInfo>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var queryText = "select * from SamGetBootKeyInfo";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText = queryText + " where " + filter;
            }
            var query = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (var obj in searcher.Get())
            {
                result.Add(new SamGetBootKeyInfo((ManagementObject)obj));
            }
            return result;
        }
    }

    /// <summary>
    /// Typed accessors over a SamGetBootKeyInfo_Start instance. Reads return null for missing or
    /// mismatched values, and writes stay local to the held object.
    /// </summary>
    public class SamGetBootKeyInfo_Start
    {
        public string Client {
            get { 
                return ManagementObject["Client"] is string ? (string)ManagementObject["Client"] : null; 
            }
            set { 
                ManagementObject["Client"] = value;
            }
        }

        public string Sam {
            get { 
                return ManagementObject["Sam"] is string ? (string)ManagementObject["Sam"] : null; 
            }
            set { 
                ManagementObject["Sam"] = value;
            }
        }

        public string Sid {
            get { 
                return ManagementObject["Sid"] is string ? (string)ManagementObject["Sid"] : null; 
            }
            set { 
                ManagementObject["Sid"] = value;
            }
        }

        public Nullable<UInt32> Version {
            get { 
                return ManagementObject["Version"] is UInt32 ? (UInt32)ManagementObject["Version"] : (UInt32?)null; 
            }
            set { 
                ManagementObject["Version"] = value;
            }
        }

        public ManagementObject ManagementObject { get; set; }

        public SamGetBootKeyInfo_Start(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Connects to \\computerName\Root\WMI, runs the optionally filtered query on
        /// SamGetBootKeyInfo_Start with a timeout of connectTimeout minutes, and wraps each result.
        /// </summary>
        public static IList<SamGetBootKeyInfo_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<SamGetBootKeyInfo_Start>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var queryText = "select * from SamGetBootKeyInfo_Start";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText = queryText + " where " + filter;
            }
            var query = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (var obj in searcher.Get())
            {
                result.Add(new SamGetBootKeyInfo_Start((ManagementObject)obj));
            }
            // Returned only after the enumeration has finished. An exception partway through the
            // loop discards the partly filled list.
            return result;
        }
    }
}
