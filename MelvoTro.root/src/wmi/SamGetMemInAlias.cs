/*
 * Wraps instances of WMI classes in the Root\WMI namespace, one C# class per WMI class of the same
 * name. Each wrapper holds a ManagementObject, and the classes whose names end in _Start also
 * expose typed Client, Sam, Sid and Version accessors that read and write that object directly.
 * Each static GetInstances builds a scope path from a computer name, connects, runs a WQL
 * select-all query with an optional where clause, and wraps every returned object. No state is
 * shared between calls: each call opens its own scope and returns a new list.
 */
namespace MelvoTro.root.wmi
{
using System;
using System.Management;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Typed view over one instance of the WMI class with this name. All four accessors index into the
/// ManagementObject property, so assigning a different object to that property redirects every
/// accessor to it.
/// </summary>
public class SamGetMemInAlias_Start
{
    /// <summary>
    /// Must be non-null before any accessor runs, because each accessor indexes into it and a null
    /// reference throws NullReferenceException.
    /// </summary>
    public ManagementObject ManagementObject { get; set; }

    public string Client
    {
        // The as cast turns a missing value, or a value of some other type, into null instead of
        // throwing, so callers must expect null.
        get { return ManagementObject["Client"] as string; }
        // Writes into the wrapped object's in-memory property set; no method in this file sends
        // the object back to WMI.
        set { ManagementObject["Client"] = value; }
    }

    public string Sam
    {
        get { return ManagementObject["Sam"] as string; }
        set { ManagementObject["Sam"] = value; }
    }

    public string Sid
    {
        get { return ManagementObject["Sid"] as string; }
        set { ManagementObject["Sid"] = value; }
    }

    public UInt32? Version
    {
        // as UInt32? yields a value only when the boxed object is exactly a UInt32; a value boxed
        // as Int32, for example, comes back null.
        get { return ManagementObject["Version"] as UInt32?; }
        // Assigning null stores null in the property; any other value is boxed as a UInt32 into
        // the property set.
        set { ManagementObject["Version"] = value; }
    }

    /// <summary>
    /// Keeps the reference as given, with no null check, so a null argument fails only later, when
    /// an accessor is used.
    /// </summary>
    public SamGetMemInAlias_Start(ManagementObject obj)
    {
        ManagementObject = obj;
    }

    /// <summary>
    /// Lists every instance of this WMI class on the given machine, optionally narrowed by a WQL
    /// condition. The defaults query the local machine with no filter and a 20-minute search
    /// timeout.
    /// </summary>
    public static IList<SamGetMemInAlias_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var results = new List<SamGetMemInAlias_Start>();
        // With the default '.' the path is \\.\Root\WMI; a null computerName concatenates as empty
        // and gives \\\Root\WMI.
        var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
        // Nothing here catches exceptions, so a failed connection propagates to the caller and no
        // list is returned.
        scope.Connect();

        string query = "select * from SamGetMemInAlias_Start";
        // Null and empty filters both leave the query without a where clause.
        if (!string.IsNullOrEmpty(filter))
        {
            // The filter is appended verbatim as WQL: filter "Version = 2" gives select * from
            // SamGetMemInAlias_Start where Version = 2.
            query += " where " + filter;
        }

        var objectQuery = new ObjectQuery(query);
        var searcher = new ManagementObjectSearcher(scope, objectQuery);
        // The TimeSpan arguments are hours, minutes and seconds, so connectTimeout counts minutes
        // and the default 20 gives 00:20:00. It sets this search's timeout, not the Connect call
        // above, which has already completed.
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        var queryCollection = searcher.Get();
        // Each returned object becomes one wrapper, in enumeration order. When nothing matches,
        // the list comes back empty rather than null.
        foreach (ManagementObject queryObj in queryCollection)
        {
            results.Add(new SamGetMemInAlias_Start(queryObj));
        }

        return results;
    }
}

/// <summary>
/// Wrapper with no typed accessors; values are read by indexing ManagementObject with the WMI
/// property name.
/// </summary>
public class SamGetMemInAlias_End
{
    public ManagementObject ManagementObject { get; set; }

    public SamGetMemInAlias_End(ManagementObject obj)
    {
        ManagementObject = obj;
    }

    /// <summary>
    /// Runs the same connect, build, search and wrap sequence as the typed wrapper above; only the
    /// queried class name and the wrapper type created differ.
    /// </summary>
    public static IList<SamGetMemInAlias_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var results = new List<SamGetMemInAlias_End>();
        var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
        scope.Connect();

        // Which instances come back is decided by this string alone; each result is wrapped as
        // this C# type regardless of the class the string names.
        string query = "select * from SamGetMemInAlias_End";
        if (!string.IsNullOrEmpty(filter))
        {
            query += " where " + filter;
        }

        var objectQuery = new ObjectQuery(query);
        var searcher = new ManagementObjectSearcher(scope, objectQuery);
        // A connectTimeout of 1 means one minute, not one second, because the middle TimeSpan
        // argument counts minutes.
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        var queryCollection = searcher.Get();
        foreach (ManagementObject queryObj in queryCollection)
        {
            results.Add(new SamGetMemInAlias_End(queryObj));
        }

        return results;
    }
}

/// <summary>
/// Untyped wrapper; any property of the instance is reached through ManagementObject by name.
/// </summary>
public class SamDeleteUser
{
    public ManagementObject ManagementObject { get; set; }

    public SamDeleteUser(ManagementObject obj)
    {
        ManagementObject = obj;
    }

    /// <summary>
    /// Each call builds a new scope and searcher, so repeated calls reconnect every time and
    /// nothing is cached between them.
    /// </summary>
    public static IList<SamDeleteUser> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var results = new List<SamDeleteUser>();
        var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
        // Connect runs before the query text is built, so an unreachable computer fails here
        // whatever the filter holds.
        scope.Connect();

        string query = "select * from SamDeleteUser";
        if (!string.IsNullOrEmpty(filter))
        {
            query += " where " + filter;
        }

        var objectQuery = new ObjectQuery(query);
        var searcher = new ManagementObjectSearcher(scope, objectQuery);
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        var queryCollection = searcher.Get();
        foreach (ManagementObject queryObj in queryCollection)
        {
            results.Add(new SamDeleteUser(queryObj));
        }

        return results;
    }
}

/// <summary>
/// Holds an instance of the WMI class of the same name, with no typed accessors.
/// </summary>
public class SamDeleteUser_End
{
    public ManagementObject ManagementObject { get; set; }

    public SamDeleteUser_End(ManagementObject obj)
    {
        ManagementObject = obj;
    }

    public static IList<SamDeleteUser_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var results = new List<SamDeleteUser_End>();
        var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
        scope.Connect();

        string query = "select * from SamDeleteUser_End";
        if (!string.IsNullOrEmpty(filter))
        {
            // " where " is always inserted before the filter, so a filter that already starts with
            // where yields where where and a malformed query.
            query += " where " + filter;
        }

        var objectQuery = new ObjectQuery(query);
        var searcher = new ManagementObjectSearcher(scope, objectQuery);
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        var queryCollection = searcher.Get();
        foreach (ManagementObject queryObj in queryCollection)
        {
            results.Add(new SamDeleteUser_End(queryObj));
        }

        return results;
    }
}

/// <summary>
/// Exposes Client, Sam, Sid and Version of the wrapped instance through the same as-cast pattern as
/// the other _Start wrappers.
/// </summary>
public class SamDeleteUser_Start
{
    public ManagementObject ManagementObject { get; set; }

    public string Client
    {
        get { return ManagementObject["Client"] as string; }
        set { ManagementObject["Client"] = value; }
    }

    public string Sam
    {
        get { return ManagementObject["Sam"] as string; }
        set { ManagementObject["Sam"] = value; }
    }

    public string Sid
    {
        // Sid is exposed as a plain string, so turning it into a security identifier object is
        // left to the caller.
        get { return ManagementObject["Sid"] as string; }
        set { ManagementObject["Sid"] = value; }
    }

    public UInt32? Version
    {
        // Null here covers both an empty property and a value not stored as UInt32; this accessor
        // cannot tell the two apart.
        get { return ManagementObject["Version"] as UInt32?; }
        set { ManagementObject["Version"] = value; }
    }

    /// <summary>
    /// Construction makes no WMI call; the wrapper is only as useful as the object passed in.
    /// </summary>
    public SamDeleteUser_Start(ManagementObject obj)
    {
        ManagementObject = obj;
    }

    public static IList<SamDeleteUser_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var results = new List<SamDeleteUser_Start>();
        var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
        scope.Connect();

        string query = "select * from SamDeleteUser_Start";
        if (!string.IsNullOrEmpty(filter))
        {
            query += " where " + filter;
        }

        var objectQuery = new ObjectQuery(query);
        var searcher = new ManagementObjectSearcher(scope, objectQuery);
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        var queryCollection = searcher.Get();
        foreach (ManagementObject queryObj in queryCollection)
        {
            // The wrapper shares the enumerated ManagementObject, so setting a typed property
            // changes that same object.
            results.Add(new SamDeleteUser_Start(queryObj));
        }

        return results;
    }
}

/// <summary>
/// Untyped wrapper around an instance of the WMI class with this name.
/// </summary>
public class SamGetDomPwdInfo
{
    public ManagementObject ManagementObject { get; set; }

    public SamGetDomPwdInfo(ManagementObject obj)
    {
        ManagementObject = obj;
    }

    public static IList<SamGetDomPwdInfo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var results = new List<SamGetDomPwdInfo>();
        var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
        // No ConnectionOptions are set on the scope, so the connection uses the calling process's
        // identity.
        scope.Connect();

        string query = "select * from SamGetDomPwdInfo";
        if (!string.IsNullOrEmpty(filter))
        {
            // The caller's text becomes part of the WQL statement unchanged, so property names in
            // it must match the WMI class's own names.
            query += " where " + filter;
        }

        var objectQuery = new ObjectQuery(query);
        var searcher = new ManagementObjectSearcher(scope, objectQuery);
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        var queryCollection = searcher.Get();
        foreach (ManagementObject queryObj in queryCollection)
        {
            results.Add(new SamGetDomPwdInfo(queryObj));
        }

        return results;
    }
}

/// <summary>
/// Wraps an instance of the WMI class of the same name; properties are read through
/// ManagementObject.
/// </summary>
public class SamGetDomPwdInfo_End
{
    public ManagementObject ManagementObject { get; set; }

    public SamGetDomPwdInfo_End(ManagementObject obj)
    {
        ManagementObject = obj;
    }

    /// <summary>
    /// The returned IList is backed by a List, so callers may add or remove wrappers without any
    /// effect on WMI.
    /// </summary>
    public static IList<SamGetDomPwdInfo_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var results = new List<SamGetDomPwdInfo_End>();
        var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
        scope.Connect();

        string query = "select * from SamGetDomPwdInfo_End";
        if (!string.IsNullOrEmpty(filter))
        {
            query += " where " + filter;
        }

        var objectQuery = new ObjectQuery(query);
        var searcher = new ManagementObjectSearcher(scope, objectQuery);
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        var queryCollection = searcher.Get();
        foreach (ManagementObject queryObj in queryCollection)
        {
            results.Add(new SamGetDomPwdInfo_End(queryObj));
        }

        return results;
    }
}

/// <summary>
/// Typed access to Client, Sam, Sid and Version on one instance of the WMI class of this name.
/// </summary>
public class SamGetDomPwdInfo_Start
{
    public ManagementObject ManagementObject { get; set; }

    public string Client
    {
        get { return ManagementObject["Client"] as string; }
        // Assigning null clears the stored value; a string is stored as is.
        set { ManagementObject["Client"] = value; }
    }

    public string Sam
    {
        get { return ManagementObject["Sam"] as string; }
        set { ManagementObject["Sam"] = value; }
    }

    public string Sid
    {
        get { return ManagementObject["Sid"] as string; }
        set { ManagementObject["Sid"] = value; }
    }

    public UInt32? Version
    {
        get { return ManagementObject["Version"] as UInt32?; }
        set { ManagementObject["Version"] = value; }
    }

    public SamGetDomPwdInfo_Start(ManagementObject obj)
    {
        ManagementObject = obj;
    }

    public static IList<SamGetDomPwdInfo_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var results = new List<SamGetDomPwdInfo_Start>();
        var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
        scope.Connect();

        string query = "select * from SamGetDomPwdInfo_Start";
        if (!string.IsNullOrEmpty(filter))
        {
            query += " where " + filter;
        }

        var objectQuery = new ObjectQuery(query);
        var searcher = new ManagementObjectSearcher(scope, objectQuery);
        // With connectTimeout 3 the search timeout is 00:03:00.
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        var queryCollection = searcher.Get();
        foreach (ManagementObject queryObj in queryCollection)
        {
            results.Add(new SamGetDomPwdInfo_Start(queryObj));
        }

        return results;
    }
}

/// <summary>
/// Holds an instance of the WMI class with this name, with no typed accessors.
/// </summary>
public class SamSetInfoAlias
{
    public ManagementObject ManagementObject { get; set; }

    public SamSetInfoAlias(ManagementObject obj)
    {
        ManagementObject = obj;
    }

    /// <summary>
    /// Default arguments let a bare GetInstances() call list every local instance with no filter.
    /// </summary>
    public static IList<SamSetInfoAlias> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var results = new List<SamSetInfoAlias>();
        var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
        scope.Connect();

        string query = "select * from SamSetInfoAlias";
        if (!string.IsNullOrEmpty(filter))
        {
            query += " where " + filter;
        }

        var objectQuery = new ObjectQuery(query);
        var searcher = new ManagementObjectSearcher(scope, objectQuery);
        // The timeout goes on the searcher's options, which are read when Get runs on the next
        // line, so it must be set first.
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        var queryCollection = searcher.Get();
        foreach (ManagementObject queryObj in queryCollection)
        {
            results.Add(new SamSetInfoAlias(queryObj));
        }

        return results;
    }
}

/// <summary>
/// Untyped wrapper for the WMI class of the same name.
/// </summary>
public class SamSetInfoAlias_End
{
    public ManagementObject ManagementObject { get; set; }

    public SamSetInfoAlias_End(ManagementObject obj)
    {
        ManagementObject = obj;
    }

    public static IList<SamSetInfoAlias_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var results = new List<SamSetInfoAlias_End>();
        var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
        scope.Connect();

        // The class name is fixed in the query; only the where clause comes from the caller.
        string query = "select * from SamSetInfoAlias_End";
        if (!string.IsNullOrEmpty(filter))
        {
            query += " where " + filter;
        }

        var objectQuery = new ObjectQuery(query);
        var searcher = new ManagementObjectSearcher(scope, objectQuery);
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        var queryCollection = searcher.Get();
        foreach (ManagementObject queryObj in queryCollection)
        {
            results.Add(new SamSetInfoAlias_End(queryObj));
        }

        return results;
    }
}

/// <summary>
/// Same four typed accessors as the other _Start wrappers, read from and written to the wrapped
/// instance.
/// </summary>
public class SamSetInfoAlias_Start
{
    public ManagementObject ManagementObject { get; set; }

    public string Client
    {
        // Returns null instead of throwing when Client holds no value.
        get { return ManagementObject["Client"] as string; }
        set { ManagementObject["Client"] = value; }
    }

    public string Sam
    {
        get { return ManagementObject["Sam"] as string; }
        set { ManagementObject["Sam"] = value; }
    }

    public string Sid
    {
        get { return ManagementObject["Sid"] as string; }
        set { ManagementObject["Sid"] = value; }
    }

    public UInt32? Version
    {
        get { return ManagementObject["Version"] as UInt32?; }
        // Setting Version to 7 boxes 7u into the property set; reading it back through the getter
        // returns 7.
        set { ManagementObject["Version"] = value; }
    }

    public SamSetInfoAlias_Start(ManagementObject obj)
    {
        ManagementObject = obj;
    }

    public static IList<SamSetInfoAlias_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var results = new List<SamSetInfoAlias_Start>();
        var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
        scope.Connect();

        string query = "select * from SamSetInfoAlias_Start";
        if (!string.IsNullOrEmpty(filter))
        {
            query += " where " + filter;
        }

        var objectQuery = new ObjectQuery(query);
        var searcher = new ManagementObjectSearcher(scope, objectQuery);
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        var queryCollection = searcher.Get();
        foreach (ManagementObject queryObj in queryCollection)
        {
            results.Add(new SamSetInfoAlias_Start(queryObj));
        }

        return results;
    }
}

/// <summary>
/// Untyped wrapper around one instance of the WMI class with this name.
/// </summary>
public class SamUserPwdSet
{
    public ManagementObject ManagementObject { get; set; }

    public SamUserPwdSet(ManagementObject obj)
    {
        ManagementObject = obj;
    }

    public static IList<SamUserPwdSet> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var results = new List<SamUserPwdSet>();
        var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
        scope.Connect();

        // Select * requests every property of each matching instance.
        string query = "select * from SamUserPwdSet";
        if (!string.IsNullOrEmpty(filter))
        {
            query += " where " + filter;
        }

        var objectQuery = new ObjectQuery(query);
        var searcher = new ManagementObjectSearcher(scope, objectQuery);
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        var queryCollection = searcher.Get();
        foreach (ManagementObject queryObj in queryCollection)
        {
            results.Add(new SamUserPwdSet(queryObj));
        }

        return results;
    }
}

/// <summary>
/// Typed wrapper; each accessor re-reads the wrapped object on every call rather than caching a
/// value.
/// </summary>
public class SamUserPwdSet_Start
{
    /// <summary>
    /// Replacing this object after construction switches every typed accessor to the new instance.
    /// </summary>
    public ManagementObject ManagementObject { get; set; }

    public string Client
    {
        get { return ManagementObject["Client"] as string; }
        set { ManagementObject["Client"] = value; }
    }

    public string Sam
    {
        get { return ManagementObject["Sam"] as string; }
        set { ManagementObject["Sam"] = value; }
    }

    public string Sid
    {
        get { return ManagementObject["Sid"] as string; }
        set { ManagementObject["Sid"] = value; }
    }

    public UInt32? Version
    {
        // Unlike the string accessors, this one can also return null because of a type mismatch,
        // not only because of a missing value.
        get { return ManagementObject["Version"] as UInt32?; }
        set { ManagementObject["Version"] = value; }
    }

    public SamUserPwdSet_Start(ManagementObject obj)
    {
        ManagementObject = obj;
    }

    public static IList<SamUserPwdSet_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var results = new List<SamUserPwdSet_Start>();
        var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
        scope.Connect();

        string query = "select * from SamUserPwdSet_Start";
        if (!string.IsNullOrEmpty(filter))
        {
            query += " where " + filter;
        }

        var objectQuery = new ObjectQuery(query);
        var searcher = new ManagementObjectSearcher(scope, objectQuery);
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        var queryCollection = searcher.Get();
        foreach (ManagementObject queryObj in queryCollection)
        {
            results.Add(new SamUserPwdSet_Start(queryObj));
        }

        return results;
    }
}

/// <summary>
/// Wraps one instance of the WMI class of this name; no typed properties are defined.
/// </summary>
public class SamUserPwdSet_End
{
    public ManagementObject ManagementObject { get; set; }

    public SamUserPwdSet_End(ManagementObject obj)
    {
        ManagementObject = obj;
    }

    public static IList<SamUserPwdSet_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var results = new List<SamUserPwdSet_End>();
        var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
        scope.Connect();

        string query = "select * from SamUserPwdSet_End";
        if (!string.IsNullOrEmpty(filter))
        {
            query += " where " + filter;
        }

        var objectQuery = new ObjectQuery(query);
        var searcher = new ManagementObjectSearcher(scope, objectQuery);
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        // Get runs the query now; the loop then wraps each object in the returned collection.
        var queryCollection = searcher.Get();
        foreach (ManagementObject queryObj in queryCollection)
        {
            results.Add(new SamUserPwdSet_End(queryObj));
        }

        return results;
    }
}

/// <summary>
/// Untyped wrapper for the WMI class of the same name.
/// </summary>
public class SamDeleteAlias
{
    public ManagementObject ManagementObject { get; set; }

    public SamDeleteAlias(ManagementObject obj)
    {
        ManagementObject = obj;
    }

    public static IList<SamDeleteAlias> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var results = new List<SamDeleteAlias>();
        var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
        // With computerName "host1" the scope path is \\host1\Root\WMI.
        scope.Connect();

        string query = "select * from SamDeleteAlias";
        if (!string.IsNullOrEmpty(filter))
        {
            query += " where " + filter;
        }

        var objectQuery = new ObjectQuery(query);
        var searcher = new ManagementObjectSearcher(scope, objectQuery);
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        var queryCollection = searcher.Get();
        foreach (ManagementObject queryObj in queryCollection)
        {
            results.Add(new SamDeleteAlias(queryObj));
        }

        return results;
    }
}

/// <summary>
/// Holds an instance of the WMI class with this name; values come from indexing ManagementObject.
/// </summary>
public class SamDeleteAlias_End
{
    public ManagementObject ManagementObject { get; set; }

    public SamDeleteAlias_End(ManagementObject obj)
    {
        ManagementObject = obj;
    }

    public static IList<SamDeleteAlias_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var results = new List<SamDeleteAlias_End>();
        var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
        scope.Connect();

        string query = "select * from SamDeleteAlias_End";
        if (!string.IsNullOrEmpty(filter))
        {
            query += " where " + filter;
        }

        // The query text is fully built, filter included, before it is wrapped in an ObjectQuery.
        var objectQuery = new ObjectQuery(query);
        var searcher = new ManagementObjectSearcher(scope, objectQuery);
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        var queryCollection = searcher.Get();
        foreach (ManagementObject queryObj in queryCollection)
        {
            results.Add(new SamDeleteAlias_End(queryObj));
        }

        return results;
    }
}

/// <summary>
/// Reads and writes Client, Sam, Sid and Version on the wrapped instance.
/// </summary>
public class SamDeleteAlias_Start
{
    public ManagementObject ManagementObject { get; set; }

    public string Client
    {
        get { return ManagementObject["Client"] as string; }
        set { ManagementObject["Client"] = value; }
    }

    public string Sam
    {
        get { return ManagementObject["Sam"] as string; }
        set { ManagementObject["Sam"] = value; }
    }

    public string Sid
    {
        get { return ManagementObject["Sid"] as string; }
        set { ManagementObject["Sid"] = value; }
    }

    public UInt32? Version
    {
        get { return ManagementObject["Version"] as UInt32?; }
        set { ManagementObject["Version"] = value; }
    }

    /// <summary>
    /// Stores only the reference; this wrapper and its caller share the same object.
    /// </summary>
    public SamDeleteAlias_Start(ManagementObject obj)
    {
        ManagementObject = obj;
    }

    public static IList<SamDeleteAlias_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var results = new List<SamDeleteAlias_Start>();
        var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
        scope.Connect();

        string query = "select * from SamDeleteAlias_Start";
        if (!string.IsNullOrEmpty(filter))
        {
            query += " where " + filter;
        }

        var objectQuery = new ObjectQuery(query);
        var searcher = new ManagementObjectSearcher(scope, objectQuery);
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        var queryCollection = searcher.Get();
        foreach (ManagementObject queryObj in queryCollection)
        {
            // Wrappers are added in the order the collection yields them; no sorting is applied.
            results.Add(new SamDeleteAlias_Start(queryObj));
        }

        return results;
    }
}

/// <summary>
/// Untyped wrapper around an instance of the WMI class with this name.
/// </summary>
public class SamAddMemGrp
{
    public ManagementObject ManagementObject { get; set; }

    public SamAddMemGrp(ManagementObject obj)
    {
        ManagementObject = obj;
    }

    public static IList<SamAddMemGrp> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var results = new List<SamAddMemGrp>();
        var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
        scope.Connect();

        // If no class of this name exists in Root\WMI, the failure surfaces from the search below,
        // not from Connect.
        string query = "select * from SamAddMemGrp";
        if (!string.IsNullOrEmpty(filter))
        {
            query += " where " + filter;
        }

        var objectQuery = new ObjectQuery(query);
        var searcher = new ManagementObjectSearcher(scope, objectQuery);
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        var queryCollection = searcher.Get();
        foreach (ManagementObject queryObj in queryCollection)
        {
            results.Add(new SamAddMemGrp(queryObj));
        }

        return results;
    }
}

/// <summary>
/// Holds one instance of the WMI class of the same name, with no typed accessors.
/// </summary>
public class SamAddMemGrp_End
{
    public ManagementObject ManagementObject { get; set; }

    public SamAddMemGrp_End(ManagementObject obj)
    {
        ManagementObject = obj;
    }

    public static IList<SamAddMemGrp_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var results = new List<SamAddMemGrp_End>();
        var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
        scope.Connect();

        string query = "select * from SamAddMemGrp_End";
        if (!string.IsNullOrEmpty(filter))
        {
            query += " where " + filter;
        }

        var objectQuery = new ObjectQuery(query);
        var searcher = new ManagementObjectSearcher(scope, objectQuery);
        // connectTimeout sets only this search's timeout; the earlier Connect call uses no value
        // taken from it.
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        var queryCollection = searcher.Get();
        foreach (ManagementObject queryObj in queryCollection)
        {
            results.Add(new SamAddMemGrp_End(queryObj));
        }

        return results;
    }
}

/// <summary>
/// Same typed accessors as the other _Start wrappers: Client, Sam and Sid as strings, Version as a
/// nullable UInt32.
/// </summary>
public class SamAddMemGrp_Start
{
    public ManagementObject ManagementObject { get; set; }

    public string Client
    {
        // Reads the live property value on each call, so a change made through the setter is
        // visible at once.
        get { return ManagementObject["Client"] as string; }
        set { ManagementObject["Client"] = value; }
    }

    public string Sam
    {
        get { return ManagementObject["Sam"] as string; }
        set { ManagementObject["Sam"] = value; }
    }

    public string Sid
    {
        get { return ManagementObject["Sid"] as string; }
        set { ManagementObject["Sid"] = value; }
    }

    public UInt32? Version
    {
        get { return ManagementObject["Version"] as UInt32?; }
        set { ManagementObject["Version"] = value; }
    }

    public SamAddMemGrp_Start(ManagementObject obj)
    {
        ManagementObject = obj;
    }

    public static IList<SamAddMemGrp_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var results = new List<SamAddMemGrp_Start>();
        var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
        scope.Connect();

        string query = "select * from SamAddMemGrp_Start";
        if (!string.IsNullOrEmpty(filter))
        {
            query += " where " + filter;
        }

        var objectQuery = new ObjectQuery(query);
        var searcher = new ManagementObjectSearcher(scope, objectQuery);
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        var queryCollection = searcher.Get();
        foreach (ManagementObject queryObj in queryCollection)
        {
            // Each wrapper keeps a reference to an object from the collection; the list holds one
            // wrapper per returned instance.
            results.Add(new SamAddMemGrp_Start(queryObj));
        }

        return results;
    }
}

/// <summary>
/// Untyped wrapper for the WMI class with this name.
/// </summary>
public class SamDelMemGrp
{
    public ManagementObject ManagementObject { get; set; }

    public SamDelMemGrp(ManagementObject obj)
    {
        ManagementObject = obj;
    }

    public static IList<SamDelMemGrp> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        // Starts empty, so an error later in the method discards any wrappers built so far.
        var results = new List<SamDelMemGrp>();
        var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
        scope.Connect();

        string query = "select * from SamDelMemGrp";
        if (!string.IsNullOrEmpty(filter))
        {
            query += " where " + filter;
        }

        var objectQuery = new ObjectQuery(query);
        var searcher = new ManagementObjectSearcher(scope, objectQuery);
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        var queryCollection = searcher.Get();
        foreach (ManagementObject queryObj in queryCollection)
        {
            results.Add(new SamDelMemGrp(queryObj));
        }

        return results;
    }
}

/// <summary>
/// Holds an instance of the WMI class of the same name; no typed accessors are defined.
/// </summary>
public class SamDelMemGrp_End
{
    public ManagementObject ManagementObject { get; set; }

    public SamDelMemGrp_End(ManagementObject obj)
    {
        ManagementObject = obj;
    }

    public static IList<SamDelMemGrp_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var results = new List<SamDelMemGrp_End>();
        var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
        scope.Connect();

        // Both the class name and the optional condition go into a single WQL select statement.
        string query = "select * from SamDelMemGrp_End";
        if (!string.IsNullOrEmpty(filter))
        {
            query += " where " + filter;
        }

        var objectQuery = new ObjectQuery(query);
        var searcher = new ManagementObjectSearcher(scope, objectQuery);
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        var queryCollection = searcher.Get();
        foreach (ManagementObject queryObj in queryCollection)
        {
            results.Add(new SamDelMemGrp_End(queryObj));
        }

        // The list is returned in full; nothing limits how many wrappers it holds.
        return results;
    }
}
}
