/*
 * Wraps WMI classes in the root\WMI namespace whose names start with Sam as typed C# classes, one
 * wrapper per WMI class. Each wrapper holds a single ManagementObject and has a static
 * GetInstances method. That method connects to a machine, runs a WQL select over its class with an
 * optional where clause, and wraps every returned object in a new list. The _Start wrappers also
 * map Client, Sam, Sid and Version straight onto properties of the wrapped object, while the other
 * wrappers expose only the raw object. No state is shared between wrappers or between calls,
 * because every GetInstances call builds and connects its own scope.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    /// <summary>
    /// Wrapper for one SamOpenUser_Start instance. It copies no values, so each property read or
    /// write goes to the wrapped ManagementObject at the moment of the call.
    /// </summary>
    public class SamOpenUser_Start
    {
        /// <summary>
        /// Every typed property below reads from this object. It is public and settable, so
        /// replacing it sends all later reads to the new object. It must be non-null before a typed
        /// property is used, or the indexer call throws NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// The as-cast yields null both when the WMI value is null and when it is not a string, so
        /// a null result cannot tell those two cases apart.
        /// </summary>
        public string Client {
            get { return ManagementObject["Client"] as string; }
            // Assigns only to the wrapped object in memory. No code here calls Put, so the new
            // value reaches the WMI provider only if a caller writes the object back.
            set { ManagementObject["Client"] = value; }
        }
        public string Sam {
            get { return ManagementObject["Sam"] as string; }
            set { ManagementObject["Sam"] = value; }
        }
        public string Sid {
            get { return ManagementObject["Sid"] as string; }
            set { ManagementObject["Sid"] = value; }
        }
        /// <summary>
        /// Read with as uint?, so a value boxed as another numeric type, such as an int, comes back
        /// as null instead of being converted.
        /// </summary>
        public uint? Version {
            get { return ManagementObject["Version"] as uint?; }
            set { ManagementObject["Version"] = value; }
        }

        /// <summary>
        /// Stores the object unchecked. A null argument is accepted here and fails only at the
        /// first property access.
        /// </summary>
        public SamOpenUser_Start(ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns all SamOpenUser_Start instances on the given machine, or only those matching
        /// filter. An empty result gives an empty list, not null. The default computerName "."
        /// addresses the local machine, giving the path \\.\Root\WMI.
        /// </summary>
        public static IList<SamOpenUser_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var lst = new List<SamOpenUser_Start>();
            // computerName is interpolated verbatim as the server part of the namespace path, so
            // it needs no leading backslashes.
            ManagementScope S = new ManagementScope($@"\\{computerName}\Root\WMI");
            // Connect runs with default connection options, and connectTimeout does not affect it.
            // Nothing here catches exceptions, so a failed connection or query propagates to the
            // caller.
            S.Connect();
            string query = "select * from SamOpenUser_Start";
            // filter is raw WQL condition text appended after where. For example, filter "Version
            // > 1" gives select * from SamOpenUser_Start where Version > 1. Null and empty filters
            // both leave the query unfiltered.
            if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
            var oq = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(S, oq);
            // TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot. The
            // default 20 therefore sets a 20-minute limit, and that limit applies to this search
            // rather than to the Connect call above.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Get runs the query. The foreach casts each result to ManagementObject and wraps it,
            // keeping the order the collection yields.
            foreach (ManagementObject mObj in searcher.Get())
                lst.Add(new SamOpenUser_Start(mObj));
            return lst;
        }
    }

    /// <summary>
    /// Wrapper for SamPwdChng instances with no typed properties. Callers read values through
    /// ManagementObject by property name.
    /// </summary>
    public class SamPwdChng
    {
        /// <summary>
        /// Values are read as ManagementObject["Name"]. A name the WMI class does not define makes
        /// the indexer throw a ManagementException rather than return null.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }


        public SamPwdChng(ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Runs the same steps as the other GetInstances methods against SamPwdChng. It opens a new
        /// scope and connection on every call and reuses nothing between calls.
        /// </summary>
        public static IList<SamPwdChng> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var lst = new List<SamPwdChng>();
            ManagementScope S = new ManagementScope($@"\\{computerName}\Root\WMI");
            S.Connect();
            string query = "select * from SamPwdChng";
            // With filter "Sam = 'x'" the query text becomes select * from SamPwdChng where Sam =
            // 'x'.
            if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
            var oq = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(S, oq);
            // connectTimeout is counted in minutes here too, so passing 1 allows the search one
            // minute.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mObj in searcher.Get())
                lst.Add(new SamPwdChng(mObj));
            return lst;
        }
    }

    /// <summary>
    /// Carries the same four typed properties as SamOpenUser_Start, mapped onto the wrapped object
    /// under the same property names.
    /// </summary>
    public class SamPwdChng_Start
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Client, Sam and Sid each return null when the WMI value is absent as a string. Their
        /// setters write into the wrapped object only.
        /// </summary>
        public string Client {
            get { return ManagementObject["Client"] as string; }
            set { ManagementObject["Client"] = value; }
        }
        public string Sam {
            get { return ManagementObject["Sam"] as string; }
            set { ManagementObject["Sam"] = value; }
        }
        public string Sid {
            get { return ManagementObject["Sid"] as string; }
            set { ManagementObject["Sid"] = value; }
        }
        /// <summary>
        /// A Version stored as uint 3 reads back as 3. Any non-uint value reads back as null.
        /// </summary>
        public uint? Version {
            get { return ManagementObject["Version"] as uint?; }
            set { ManagementObject["Version"] = value; }
        }

        /// <summary>
        /// No validation happens here, so the wrapper is only as usable as the object passed in.
        /// </summary>
        public SamPwdChng_Start(ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Queries SamPwdChng_Start. Each returned object becomes a new wrapper, so two calls give
        /// separate wrapper lists even for the same WMI data.
        /// </summary>
        public static IList<SamPwdChng_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var lst = new List<SamPwdChng_Start>();
            ManagementScope S = new ManagementScope($@"\\{computerName}\Root\WMI");
            S.Connect();
            string query = "select * from SamPwdChng_Start";
            // The condition is appended without a check, so an invalid WQL filter surfaces as an
            // exception from Get rather than from this line.
            if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
            var oq = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(S, oq);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mObj in searcher.Get())
                lst.Add(new SamPwdChng_Start(mObj));
            return lst;
        }
    }

    /// <summary>
    /// Raw wrapper for SamPwdChng_End. Property values are reached only through ManagementObject.
    /// </summary>
    public class SamPwdChng_End
    {
        public ManagementObject ManagementObject { get; set; }


        public SamPwdChng_End(ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Same steps as the other GetInstances methods against SamPwdChng_End. Omitting every
        /// argument queries the local machine, unfiltered, with a 20-minute search limit.
        /// </summary>
        public static IList<SamPwdChng_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var lst = new List<SamPwdChng_End>();
            ManagementScope S = new ManagementScope($@"\\{computerName}\Root\WMI");
            S.Connect();
            string query = "select * from SamPwdChng_End";
            if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
            var oq = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(S, oq);
            // The hours argument is zero and connectTimeout fills the minutes, so 20 means twenty
            // minutes, not seconds.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mObj in searcher.Get())
                lst.Add(new SamPwdChng_End(mObj));
            return lst;
        }
    }

    /// <summary>
    /// Raw wrapper for SamCompCreate with no typed properties.
    /// </summary>
    public class SamCompCreate
    {
        public ManagementObject ManagementObject { get; set; }


        public SamCompCreate(ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Lists SamCompCreate instances. The list is built fully before return, so all results are
        /// fetched before the caller sees any of them.
        /// </summary>
        public static IList<SamCompCreate> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var lst = new List<SamCompCreate>();
            ManagementScope S = new ManagementScope($@"\\{computerName}\Root\WMI");
            S.Connect();
            string query = "select * from SamCompCreate";
            // The filter text is inserted verbatim after where. Leaving it empty selects every
            // instance of the class.
            if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
            var oq = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(S, oq);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mObj in searcher.Get())
                lst.Add(new SamCompCreate(mObj));
            return lst;
        }
    }

    /// <summary>
    /// Typed wrapper for SamCompCreate_Start with the same Client, Sam, Sid and Version mapping as
    /// the other _Start wrappers.
    /// </summary>
    public class SamCompCreate_Start
    {
        public ManagementObject ManagementObject { get; set; }

        public string Client {
            get { return ManagementObject["Client"] as string; }
            set { ManagementObject["Client"] = value; }
        }
        public string Sam {
            get { return ManagementObject["Sam"] as string; }
            set { ManagementObject["Sam"] = value; }
        }
        public string Sid {
            get { return ManagementObject["Sid"] as string; }
            set { ManagementObject["Sid"] = value; }
        }
        /// <summary>
        /// Nullable so that an absent or non-uint Version reads as null instead of throwing a cast
        /// exception.
        /// </summary>
        public uint? Version {
            get { return ManagementObject["Version"] as uint?; }
            set { ManagementObject["Version"] = value; }
        }

        /// <summary>
        /// Keeps a reference to the given object rather than a copy of its values.
        /// </summary>
        public SamCompCreate_Start(ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns wrapped SamCompCreate_Start instances from \\computerName\Root\WMI.
        /// </summary>
        public static IList<SamCompCreate_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var lst = new List<SamCompCreate_Start>();
            ManagementScope S = new ManagementScope($@"\\{computerName}\Root\WMI");
            // Connection failures, such as an unreachable machine, are raised here before any
            // query text is built.
            S.Connect();
            string query = "select * from SamCompCreate_Start";
            if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
            var oq = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(S, oq);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mObj in searcher.Get())
                lst.Add(new SamCompCreate_Start(mObj));
            return lst;
        }
    }

    /// <summary>
    /// Raw wrapper for SamCompCreate_End.
    /// </summary>
    public class SamCompCreate_End
    {
        public ManagementObject ManagementObject { get; set; }


        public SamCompCreate_End(ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Same steps as the other GetInstances methods against SamCompCreate_End, with no state
        /// kept between calls.
        /// </summary>
        public static IList<SamCompCreate_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var lst = new List<SamCompCreate_End>();
            ManagementScope S = new ManagementScope($@"\\{computerName}\Root\WMI");
            S.Connect();
            string query = "select * from SamCompCreate_End";
            if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
            var oq = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(S, oq);
            // The search timeout is set before Get so that it governs that call. Setting it after
            // Get would have no effect on the query already run.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mObj in searcher.Get())
                lst.Add(new SamCompCreate_End(mObj));
            return lst;
        }
    }

    /// <summary>
    /// Raw wrapper for SamDeleteGrp. Read values with ManagementObject and a property name.
    /// </summary>
    public class SamDeleteGrp
    {
        public ManagementObject ManagementObject { get; set; }


        public SamDeleteGrp(ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Lists SamDeleteGrp instances, with an optional WQL condition in filter.
        /// </summary>
        public static IList<SamDeleteGrp> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var lst = new List<SamDeleteGrp>();
            ManagementScope S = new ManagementScope($@"\\{computerName}\Root\WMI");
            S.Connect();
            string query = "select * from SamDeleteGrp";
            if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
            var oq = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(S, oq);
            // Again the timeout is in minutes, because connectTimeout occupies the middle TimeSpan
            // argument.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mObj in searcher.Get())
                lst.Add(new SamDeleteGrp(mObj));
            return lst;
        }
    }

    /// <summary>
    /// Raw wrapper for SamDeleteGrp_End.
    /// </summary>
    public class SamDeleteGrp_End
    {
        public ManagementObject ManagementObject { get; set; }


        public SamDeleteGrp_End(ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Queries SamDeleteGrp_End on the chosen machine and wraps each result.
        /// </summary>
        public static IList<SamDeleteGrp_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var lst = new List<SamDeleteGrp_End>();
            ManagementScope S = new ManagementScope($@"\\{computerName}\Root\WMI");
            S.Connect();
            string query = "select * from SamDeleteGrp_End";
            // An empty string and null are treated alike, so both yield select * from
            // SamDeleteGrp_End with no where clause.
            if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
            var oq = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(S, oq);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mObj in searcher.Get())
                lst.Add(new SamDeleteGrp_End(mObj));
            return lst;
        }
    }

    /// <summary>
    /// Typed wrapper for SamDeleteGrp_Start with the shared four-property mapping.
    /// </summary>
    public class SamDeleteGrp_Start
    {
        public ManagementObject ManagementObject { get; set; }

        public string Client {
            get { return ManagementObject["Client"] as string; }
            set { ManagementObject["Client"] = value; }
        }
        /// <summary>
        /// Sam returns null if the stored value is not a string. The setter replaces the value only
        /// in the wrapped object.
        /// </summary>
        public string Sam {
            get { return ManagementObject["Sam"] as string; }
            set { ManagementObject["Sam"] = value; }
        }
        public string Sid {
            get { return ManagementObject["Sid"] as string; }
            set { ManagementObject["Sid"] = value; }
        }
        /// <summary>
        /// Version reads null for any value that is not a boxed uint.
        /// </summary>
        public uint? Version {
            get { return ManagementObject["Version"] as uint?; }
            set { ManagementObject["Version"] = value; }
        }

        public SamDeleteGrp_Start(ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Lists SamDeleteGrp_Start instances and wraps each in order.
        /// </summary>
        public static IList<SamDeleteGrp_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var lst = new List<SamDeleteGrp_Start>();
            ManagementScope S = new ManagementScope($@"\\{computerName}\Root\WMI");
            // The scope is connected before the searcher is built from it, so the searcher runs
            // over an already-open connection.
            S.Connect();
            string query = "select * from SamDeleteGrp_Start";
            if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
            var oq = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(S, oq);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mObj in searcher.Get())
                lst.Add(new SamDeleteGrp_Start(mObj));
            return lst;
        }
    }

    /// <summary>
    /// Raw wrapper for SamQueryInfoAlias.
    /// </summary>
    public class SamQueryInfoAlias
    {
        public ManagementObject ManagementObject { get; set; }


        public SamQueryInfoAlias(ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Same steps as the other GetInstances methods against SamQueryInfoAlias. Each call
        /// reconnects rather than reusing a scope.
        /// </summary>
        public static IList<SamQueryInfoAlias> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var lst = new List<SamQueryInfoAlias>();
            ManagementScope S = new ManagementScope($@"\\{computerName}\Root\WMI");
            S.Connect();
            string query = "select * from SamQueryInfoAlias";
            // With filter "Version = 2" the query becomes select * from SamQueryInfoAlias where
            // Version = 2.
            if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
            var oq = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(S, oq);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mObj in searcher.Get())
                lst.Add(new SamQueryInfoAlias(mObj));
            return lst;
        }
    }

    /// <summary>
    /// Typed wrapper for SamQueryInfoAlias_Start. Its properties are live views onto the wrapped
    /// object.
    /// </summary>
    public class SamQueryInfoAlias_Start
    {
        public ManagementObject ManagementObject { get; set; }

        public string Client {
            get { return ManagementObject["Client"] as string; }
            set { ManagementObject["Client"] = value; }
        }
        public string Sam {
            get { return ManagementObject["Sam"] as string; }
            set { ManagementObject["Sam"] = value; }
        }
        /// <summary>
        /// Sid is handled as text. A value of another type reads as null.
        /// </summary>
        public string Sid {
            get { return ManagementObject["Sid"] as string; }
            set { ManagementObject["Sid"] = value; }
        }
        public uint? Version {
            get { return ManagementObject["Version"] as uint?; }
            set { ManagementObject["Version"] = value; }
        }

        /// <summary>
        /// Stores the given object reference unchanged.
        /// </summary>
        public SamQueryInfoAlias_Start(ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns wrapped SamQueryInfoAlias_Start instances, or an empty list when none match.
        /// </summary>
        public static IList<SamQueryInfoAlias_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var lst = new List<SamQueryInfoAlias_Start>();
            ManagementScope S = new ManagementScope($@"\\{computerName}\Root\WMI");
            S.Connect();
            string query = "select * from SamQueryInfoAlias_Start";
            if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
            var oq = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(S, oq);
            // The default connectTimeout of 20 becomes TimeSpan(0, 20, 0), a twenty-minute limit
            // on this search.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mObj in searcher.Get())
                lst.Add(new SamQueryInfoAlias_Start(mObj));
            return lst;
        }
    }

    /// <summary>
    /// Raw wrapper for SamQueryInfoAlias_End.
    /// </summary>
    public class SamQueryInfoAlias_End
    {
        public ManagementObject ManagementObject { get; set; }


        public SamQueryInfoAlias_End(ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Queries SamQueryInfoAlias_End and wraps each result. Exceptions from Connect or Get are
        /// not caught here.
        /// </summary>
        public static IList<SamQueryInfoAlias_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var lst = new List<SamQueryInfoAlias_End>();
            ManagementScope S = new ManagementScope($@"\\{computerName}\Root\WMI");
            S.Connect();
            string query = "select * from SamQueryInfoAlias_End";
            if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
            var oq = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(S, oq);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mObj in searcher.Get())
                lst.Add(new SamQueryInfoAlias_End(mObj));
            return lst;
        }
    }

    /// <summary>
    /// Raw wrapper for SamGetDisplayEnumIdx.
    /// </summary>
    public class SamGetDisplayEnumIdx
    {
        public ManagementObject ManagementObject { get; set; }


        public SamGetDisplayEnumIdx(ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Lists SamGetDisplayEnumIdx instances from the given machine's root\WMI namespace.
        /// </summary>
        public static IList<SamGetDisplayEnumIdx> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var lst = new List<SamGetDisplayEnumIdx>();
            ManagementScope S = new ManagementScope($@"\\{computerName}\Root\WMI");
            S.Connect();
            string query = "select * from SamGetDisplayEnumIdx";
            if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
            var oq = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(S, oq);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Results are wrapped one by one, so the list length equals the number of objects Get
            // yielded.
            foreach (ManagementObject mObj in searcher.Get())
                lst.Add(new SamGetDisplayEnumIdx(mObj));
            return lst;
        }
    }

    /// <summary>
    /// Typed wrapper for SamGetDisplayEnumIdx_Start with the common Client, Sam, Sid and Version
    /// mapping.
    /// </summary>
    public class SamGetDisplayEnumIdx_Start
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Client returns null for a missing or non-string value. Writing it changes only the
        /// wrapped object.
        /// </summary>
        public string Client {
            get { return ManagementObject["Client"] as string; }
            set { ManagementObject["Client"] = value; }
        }
        public string Sam {
            get { return ManagementObject["Sam"] as string; }
            set { ManagementObject["Sam"] = value; }
        }
        public string Sid {
            get { return ManagementObject["Sid"] as string; }
            set { ManagementObject["Sid"] = value; }
        }
        public uint? Version {
            get { return ManagementObject["Version"] as uint?; }
            set { ManagementObject["Version"] = value; }
        }

        public SamGetDisplayEnumIdx_Start(ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns wrapped SamGetDisplayEnumIdx_Start instances, optionally narrowed by a WQL
        /// condition.
        /// </summary>
        public static IList<SamGetDisplayEnumIdx_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var lst = new List<SamGetDisplayEnumIdx_Start>();
            ManagementScope S = new ManagementScope($@"\\{computerName}\Root\WMI");
            S.Connect();
            string query = "select * from SamGetDisplayEnumIdx_Start";
            // filter must be a bare condition. Starting it with where would produce where where
            // and a failing query.
            if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
            var oq = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(S, oq);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mObj in searcher.Get())
                lst.Add(new SamGetDisplayEnumIdx_Start(mObj));
            return lst;
        }
    }

    /// <summary>
    /// Raw wrapper for SamGetDisplayEnumIdx_End.
    /// </summary>
    public class SamGetDisplayEnumIdx_End
    {
        public ManagementObject ManagementObject { get; set; }


        public SamGetDisplayEnumIdx_End(ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Same steps as the other GetInstances methods against SamGetDisplayEnumIdx_End.
        /// </summary>
        public static IList<SamGetDisplayEnumIdx_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var lst = new List<SamGetDisplayEnumIdx_End>();
            ManagementScope S = new ManagementScope($@"\\{computerName}\Root\WMI");
            S.Connect();
            string query = "select * from SamGetDisplayEnumIdx_End";
            if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
            var oq = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(S, oq);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mObj in searcher.Get())
                lst.Add(new SamGetDisplayEnumIdx_End(mObj));
            return lst;
        }
    }

    /// <summary>
    /// Raw wrapper for SamOpenDomain.
    /// </summary>
    public class SamOpenDomain
    {
        public ManagementObject ManagementObject { get; set; }


        public SamOpenDomain(ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Lists SamOpenDomain instances. A machine name other than "." targets that remote host's
        /// root\WMI.
        /// </summary>
        public static IList<SamOpenDomain> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var lst = new List<SamOpenDomain>();
            ManagementScope S = new ManagementScope($@"\\{computerName}\Root\WMI");
            S.Connect();
            string query = "select * from SamOpenDomain";
            if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
            var oq = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(S, oq);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mObj in searcher.Get())
                lst.Add(new SamOpenDomain(mObj));
            return lst;
        }
    }

    /// <summary>
    /// Raw wrapper for SamOpenDomain_End.
    /// </summary>
    public class SamOpenDomain_End
    {
        public ManagementObject ManagementObject { get; set; }


        public SamOpenDomain_End(ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Queries SamOpenDomain_End and returns one wrapper per result.
        /// </summary>
        public static IList<SamOpenDomain_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var lst = new List<SamOpenDomain_End>();
            ManagementScope S = new ManagementScope($@"\\{computerName}\Root\WMI");
            S.Connect();
            string query = "select * from SamOpenDomain_End";
            if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
            var oq = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(S, oq);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mObj in searcher.Get())
                lst.Add(new SamOpenDomain_End(mObj));
            return lst;
        }
    }

    /// <summary>
    /// Typed wrapper for SamOpenDomain_Start with the shared four-property mapping.
    /// </summary>
    public class SamOpenDomain_Start
    {
        public ManagementObject ManagementObject { get; set; }

        public string Client {
            get { return ManagementObject["Client"] as string; }
            set { ManagementObject["Client"] = value; }
        }
        public string Sam {
            get { return ManagementObject["Sam"] as string; }
            set { ManagementObject["Sam"] = value; }
        }
        public string Sid {
            get { return ManagementObject["Sid"] as string; }
            set { ManagementObject["Sid"] = value; }
        }
        /// <summary>
        /// Version holds a uint or null. A stored value of another type reads as null.
        /// </summary>
        public uint? Version {
            get { return ManagementObject["Version"] as uint?; }
            set { ManagementObject["Version"] = value; }
        }

        public SamOpenDomain_Start(ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Lists SamOpenDomain_Start instances with the same connect, query and wrap sequence.
        /// </summary>
        public static IList<SamOpenDomain_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var lst = new List<SamOpenDomain_Start>();
            ManagementScope S = new ManagementScope($@"\\{computerName}\Root\WMI");
            S.Connect();
            string query = "select * from SamOpenDomain_Start";
            if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
            var oq = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(S, oq);
            // connectTimeout 5 gives TimeSpan(0, 5, 0), a five-minute search limit.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mObj in searcher.Get())
                lst.Add(new SamOpenDomain_Start(mObj));
            return lst;
        }
    }

    /// <summary>
    /// Raw wrapper for SamGetMemInGrp.
    /// </summary>
    public class SamGetMemInGrp
    {
        public ManagementObject ManagementObject { get; set; }


        public SamGetMemInGrp(ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Queries SamGetMemInGrp on the given machine, with an optional condition.
        /// </summary>
        public static IList<SamGetMemInGrp> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var lst = new List<SamGetMemInGrp>();
            ManagementScope S = new ManagementScope($@"\\{computerName}\Root\WMI");
            S.Connect();
            string query = "select * from SamGetMemInGrp";
            if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
            var oq = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(S, oq);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mObj in searcher.Get())
                lst.Add(new SamGetMemInGrp(mObj));
            return lst;
        }
    }

    /// <summary>
    /// Typed wrapper for SamGetMemInGrp_Start with the common property mapping.
    /// </summary>
    public class SamGetMemInGrp_Start
    {
        public ManagementObject ManagementObject { get; set; }

        public string Client {
            get { return ManagementObject["Client"] as string; }
            set { ManagementObject["Client"] = value; }
        }
        /// <summary>
        /// Sam reads null unless the stored value is a string. Its setter writes into the wrapped
        /// object without saving it back.
        /// </summary>
        public string Sam {
            get { return ManagementObject["Sam"] as string; }
            set { ManagementObject["Sam"] = value; }
        }
        public string Sid {
            get { return ManagementObject["Sid"] as string; }
            set { ManagementObject["Sid"] = value; }
        }
        public uint? Version {
            get { return ManagementObject["Version"] as uint?; }
            set { ManagementObject["Version"] = value; }
        }

        public SamGetMemInGrp_Start(ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Lists SamGetMemInGrp_Start instances. Each call opens its own connection.
        /// </summary>
        public static IList<SamGetMemInGrp_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var lst = new List<SamGetMemInGrp_Start>();
            ManagementScope S = new ManagementScope($@"\\{computerName}\Root\WMI");
            S.Connect();
            string query = "select * from SamGetMemInGrp_Start";
            if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
            var oq = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(S, oq);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mObj in searcher.Get())
                lst.Add(new SamGetMemInGrp_Start(mObj));
            return lst;
        }
    }

    /// <summary>
    /// Raw wrapper for SamGetMemInGrp_End, reached only through ManagementObject.
    /// </summary>
    public class SamGetMemInGrp_End
    {
        public ManagementObject ManagementObject { get; set; }


        public SamGetMemInGrp_End(ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Same steps as the other GetInstances methods against SamGetMemInGrp_End. It returns an
        /// empty list when no instance matches.
        /// </summary>
        public static IList<SamGetMemInGrp_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var lst = new List<SamGetMemInGrp_End>();
            ManagementScope S = new ManagementScope($@"\\{computerName}\Root\WMI");
            S.Connect();
            string query = "select * from SamGetMemInGrp_End";
            // When filter is null or empty the query stays select * from SamGetMemInGrp_End and
            // returns every instance.
            if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
            var oq = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(S, oq);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mObj in searcher.Get())
                lst.Add(new SamGetMemInGrp_End(mObj));
            return lst;
        }
    }
}
