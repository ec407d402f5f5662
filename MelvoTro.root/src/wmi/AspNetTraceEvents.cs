/*
 * Wraps fifteen event classes from the WMI root\WMI namespace in typed C# objects, each holding
 * one System.Management.ManagementObject and exposing its properties by name. Every class follows
 * the same path: its static GetInstances connects a ManagementScope to the chosen machine, runs a
 * select-all WQL query on its own class name with an optional where clause, and wraps each
 * returned object in a new instance. Typed properties read through the wrapped object's string
 * indexer and convert with as, so a missing or differently typed value comes back as null;
 * ContextId alone is returned untyped. Setters write into that same object. No state is shared
 * between classes or calls, since each GetInstances builds its own scope, searcher and list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
    // Class: AspNetPagePreInitLeave
    // Path: \\.\root\wmi:AspNetPagePreInitLeave

    public class AspNetPagePreInitLeave {
        /// <summary>
        /// The wrapped WMI object that every property below reads and writes by key. The
        /// constructor stores whatever it is given with no null check, so if it holds null, each
        /// property access throws NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Yields null when ConnID is absent or is boxed as any type other than ulong, because the
        /// as conversion to ulong? only unboxes an exact match and never converts between numeric
        /// types. A boxed uint of 7, for example, reads as null rather than 7.
        /// </summary>
        public ulong? ConnID {
            get { return ManagementObject["ConnID"] as ulong?; }
            // Assignment changes only the in-memory object. Nothing in this file calls Put, so
            // these wrappers never write the value back to WMI themselves.
            set { ManagementObject["ConnID"] = value; }
        }

        /// <summary>
        /// Returned exactly as the indexer gives it, with no cast, so callers must check its
        /// runtime type themselves. It is the only untyped property in every class of this file.
        /// </summary>
        public object ContextId {
            get { return ManagementObject["ContextId"]; }
            set { ManagementObject["ContextId"] = value; }
        }

        /// <summary>
        /// Follows the same exact-type rule as ConnID: only a boxed uint produces a value, and
        /// anything else reads as null.
        /// </summary>
        public uint? Flags {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }

        public uint? Level {
            get { return ManagementObject["Level"] as uint?; }
            set { ManagementObject["Level"] = value; }
        }

        /// <summary>
        /// Stores the caller's reference, so this wrapper and the caller share one
        /// ManagementObject. Setting a property through either one is visible through the other.
        /// </summary>
        public AspNetPagePreInitLeave(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// Returns a list of AspNetPagePreInitLeave instances
        /// </summary>
        public static IList<AspNetPagePreInitLeave> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Starts empty and is returned as is when nothing matches, so callers get an empty
            // list, never null.
            var results = new List<AspNetPagePreInitLeave>();
            // With the default computerName ".", the path becomes \\.\Root\WMI, which is the local
            // machine. A host name in its place targets that machine's Root\WMI namespace instead.
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            // Connects before the query is built, so an unreachable machine or a refused namespace
            // fails here with an exception and no list is returned.
            scope.Connect();
            string queryStr = "select * from AspNetPagePreInitLeave";
            // Null and empty filters both skip the clause, leaving a plain select of every
            // instance of the class.
            if (!String.IsNullOrEmpty(filter))
            {
                // The filter is appended verbatim as WQL, so it must be a complete condition. For
                // example, the filter Level = 4 produces select * from AspNetPagePreInitLeave
                // where Level = 4.
                queryStr += $" where {filter}";
            }
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope, query);
            // The three-argument TimeSpan constructor takes hours, minutes and seconds, so
            // connectTimeout counts minutes: the default 20 gives a twenty-minute limit. It
            // applies to this search's options, not to the Connect call above.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Results are wrapped in enumeration order. If enumeration throws partway through, the
            // local list is dropped and the caller receives nothing.
            foreach (ManagementObject item in searcher.Get())
            {
                results.Add(new AspNetPagePreInitLeave(item));
            }

            return results;
        }
    }
    // Class: AspNetCompileLeave
    // Path: \\.\root\wmi:AspNetCompileLeave

    public class AspNetCompileLeave {
        /// <summary>
        /// Holds the compile event's WMI object. All six properties below index into it, including
        /// the two string properties that only this class has.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public ulong? ConnID {
            get { return ManagementObject["ConnID"] as ulong?; }
            set { ManagementObject["ConnID"] = value; }
        }

        public object ContextId {
            get { return ManagementObject["ContextId"]; }
            set { ManagementObject["ContextId"] = value; }
        }

        /// <summary>
        /// Read as a string with the as operator. A value of another type, or no value at all,
        /// reads as null rather than throwing.
        /// </summary>
        public string Files {
            get { return ManagementObject["Files"] as string; }
            set { ManagementObject["Files"] = value; }
        }

        public uint? Flags {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }

        public uint? Level {
            get { return ManagementObject["Level"] as uint?; }
            set { ManagementObject["Level"] = value; }
        }

        /// <summary>
        /// Status is handled the same way as Files: a non-string or missing value reads as null,
        /// and assigning stores into the wrapped object only.
        /// </summary>
        public string Status {
            get { return ManagementObject["Status"] as string; }
            set { ManagementObject["Status"] = value; }
        }

        public AspNetCompileLeave(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// Returns a list of AspNetCompileLeave instances
        /// </summary>
        public static IList<AspNetCompileLeave> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<AspNetCompileLeave>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            // The filter may test this class's own properties as well as the shared ones. For
            // example, the filter Status = 'x' gives select * from AspNetCompileLeave where Status
            // = 'x', and string literals need the quotes the caller supplies.
            string queryStr = "select * from AspNetCompileLeave";
            if (!String.IsNullOrEmpty(filter))
            {
                queryStr += $" where {filter}";
            }
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope, query);
            // The value is again counted in minutes: a connectTimeout of 5 yields TimeSpan(0, 5,
            // 0), which is five minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject item in searcher.Get())
            {
                results.Add(new AspNetCompileLeave(item));
            }

            return results;
        }
    }
    // Class: AspNetModuleDiagStartEvent
    // Path: \\.\root\wmi:AspNetModuleDiagStartEvent

    public class AspNetModuleDiagStartEvent {
        /// <summary>
        /// This is the only class in this file without a ConnID property. Its set is ContextId,
        /// Flags, Level, TraceWriteMsg and Uri, so code that reads ConnID generically cannot use
        /// it.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public object ContextId {
            get { return ManagementObject["ContextId"]; }
            set { ManagementObject["ContextId"] = value; }
        }

        public uint? Flags {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }

        public uint? Level {
            get { return ManagementObject["Level"] as uint?; }
            set { ManagementObject["Level"] = value; }
        }

        /// <summary>
        /// TraceWriteMsg and Uri are both read as strings, with the same null-on-mismatch rule as
        /// the other typed properties.
        /// </summary>
        public string TraceWriteMsg {
            get { return ManagementObject["TraceWriteMsg"] as string; }
            set { ManagementObject["TraceWriteMsg"] = value; }
        }

        public string Uri {
            get { return ManagementObject["Uri"] as string; }
            set { ManagementObject["Uri"] = value; }
        }

        public AspNetModuleDiagStartEvent(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// Returns a list of AspNetModuleDiagStartEvent instances
        /// </summary>
        public static IList<AspNetModuleDiagStartEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<AspNetModuleDiagStartEvent>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            // A scope is built and connected on each call, so repeated calls reconnect each time.
            // Nothing is cached between calls.
            scope.Connect();
            string queryStr = "select * from AspNetModuleDiagStartEvent";
            if (!String.IsNullOrEmpty(filter))
            {
                queryStr += $" where {filter}";
            }
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // The foreach casts each item to ManagementObject as it enumerates, and each item
            // becomes one wrapper. Two matching instances give a list of two.
            foreach (ManagementObject item in searcher.Get())
            {
                results.Add(new AspNetModuleDiagStartEvent(item));
            }

            return results;
        }
    }
    // Class: AspNetPageLoadPostDataLeave
    // Path: \\.\root\wmi:AspNetPageLoadPostDataLeave

    public class AspNetPageLoadPostDataLeave {
        /// <summary>
        /// Carries only the four shared properties ConnID, ContextId, Flags and Level, the same set
        /// as AspNetPagePreInitLeave.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public ulong? ConnID {
            get { return ManagementObject["ConnID"] as ulong?; }
            set { ManagementObject["ConnID"] = value; }
        }

        public object ContextId {
            get { return ManagementObject["ContextId"]; }
            set { ManagementObject["ContextId"] = value; }
        }

        public uint? Flags {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }

        /// <summary>
        /// Level follows the same rule as Flags: only a boxed uint yields a value.
        /// </summary>
        public uint? Level {
            get { return ManagementObject["Level"] as uint?; }
            set { ManagementObject["Level"] = value; }
        }

        public AspNetPageLoadPostDataLeave(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// Returns a list of AspNetPageLoadPostDataLeave instances
        /// </summary>
        public static IList<AspNetPageLoadPostDataLeave> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<AspNetPageLoadPostDataLeave>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            // The class name in this string is the only thing that separates this query from the
            // other classes' queries. The rest of the method body matches theirs line for line.
            string queryStr = "select * from AspNetPageLoadPostDataLeave";
            if (!String.IsNullOrEmpty(filter))
            {
                queryStr += $" where {filter}";
            }
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope, query);
            // The value is counted in minutes, not seconds, so a connectTimeout of 1 still allows
            // a full minute.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject item in searcher.Get())
            {
                results.Add(new AspNetPageLoadPostDataLeave(item));
            }

            return results;
        }
    }
    // Class: AspNetStart
    // Path: \\.\root\wmi:AspNetStart

    public class AspNetStart {
        /// <summary>
        /// Beyond the shared four, this class adds Method, Path and QueryString, all three read as
        /// strings.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public ulong? ConnID {
            get { return ManagementObject["ConnID"] as ulong?; }
            set { ManagementObject["ConnID"] = value; }
        }

        public object ContextId {
            get { return ManagementObject["ContextId"]; }
            set { ManagementObject["ContextId"] = value; }
        }

        public uint? Flags {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }

        public uint? Level {
            get { return ManagementObject["Level"] as uint?; }
            set { ManagementObject["Level"] = value; }
        }

        /// <summary>
        /// Method is read as a string; any non-string value, or none at all, gives null.
        /// </summary>
        public string Method {
            get { return ManagementObject["Method"] as string; }
            set { ManagementObject["Method"] = value; }
        }

        /// <summary>
        /// This property is named Path inside the class, so unqualified uses of Path here refer to
        /// it and not to System.IO.Path.
        /// </summary>
        public string Path {
            get { return ManagementObject["Path"] as string; }
            set { ManagementObject["Path"] = value; }
        }

        /// <summary>
        /// QueryString is read and written like the other string properties, with no decoding or
        /// parsing of its contents.
        /// </summary>
        public string QueryString {
            get { return ManagementObject["QueryString"] as string; }
            set { ManagementObject["QueryString"] = value; }
        }

        public AspNetStart(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// Returns a list of AspNetStart instances
        /// </summary>
        public static IList<AspNetStart> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<AspNetStart>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            // For a string test, the caller includes the quotes. The filter Method = 'GET' yields
            // select * from AspNetStart where Method = 'GET'.
            string queryStr = "select * from AspNetStart";
            if (!String.IsNullOrEmpty(filter))
            {
                queryStr += $" where {filter}";
            }
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject item in searcher.Get())
            {
                results.Add(new AspNetStart(item));
            }

            // A list of zero or more wrappers, one for each matching instance, in the order the
            // searcher returned them.
            return results;
        }
    }
    // Class: AspNetMapHandlerLeave
    // Path: \\.\root\wmi:AspNetMapHandlerLeave

    public class AspNetMapHandlerLeave {
        /// <summary>
        /// Exposes the same four shared properties as the other leave-style classes in this file,
        /// with nothing extra.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public ulong? ConnID {
            get { return ManagementObject["ConnID"] as ulong?; }
            set { ManagementObject["ConnID"] = value; }
        }

        public object ContextId {
            get { return ManagementObject["ContextId"]; }
            set { ManagementObject["ContextId"] = value; }
        }

        public uint? Flags {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }

        public uint? Level {
            get { return ManagementObject["Level"] as uint?; }
            set { ManagementObject["Level"] = value; }
        }

        public AspNetMapHandlerLeave(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// Returns a list of AspNetMapHandlerLeave instances
        /// </summary>
        public static IList<AspNetMapHandlerLeave> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<AspNetMapHandlerLeave>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            // The class name queried is AspNetMapHandlerLeave. A filter such as ConnID = 10
            // narrows the results to instances whose ConnID equals 10.
            string queryStr = "select * from AspNetMapHandlerLeave";
            if (!String.IsNullOrEmpty(filter))
            {
                queryStr += $" where {filter}";
            }
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject item in searcher.Get())
            {
                results.Add(new AspNetMapHandlerLeave(item));
            }

            return results;
        }
    }
    // Class: AspNetPipelineModuleLeave
    // Path: \\.\root\wmi:AspNetPipelineModuleLeave

    public class AspNetPipelineModuleLeave {
        public ManagementObject ManagementObject { get; set; }

        public ulong? ConnID {
            get { return ManagementObject["ConnID"] as ulong?; }
            set { ManagementObject["ConnID"] = value; }
        }

        public object ContextId {
            get { return ManagementObject["ContextId"]; }
            set { ManagementObject["ContextId"] = value; }
        }

        public uint? Flags {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }

        public uint? Level {
            get { return ManagementObject["Level"] as uint?; }
            set { ManagementObject["Level"] = value; }
        }

        /// <summary>
        /// ModuleName is read as a string through the indexer key ModuleName; a missing value gives
        /// null.
        /// </summary>
        public string ModuleName {
            get { return ManagementObject["ModuleName"] as string; }
            set { ManagementObject["ModuleName"] = value; }
        }

        public AspNetPipelineModuleLeave(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// Returns a list of AspNetPipelineModuleLeave instances
        /// </summary>
        public static IList<AspNetPipelineModuleLeave> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<AspNetPipelineModuleLeave>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            string queryStr = "select * from AspNetPipelineModuleLeave";
            if (!String.IsNullOrEmpty(filter))
            {
                // The filter can test ModuleName. The filter ModuleName = 'm' gives select * from
                // AspNetPipelineModuleLeave where ModuleName = 'm'.
                queryStr += $" where {filter}";
            }
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject item in searcher.Get())
            {
                results.Add(new AspNetPipelineModuleLeave(item));
            }

            return results;
        }
    }
    // Class: AspNetRoleManagerGetUserRoles
    // Path: \\.\root\wmi:AspNetRoleManagerGetUserRoles

    public class AspNetRoleManagerGetUserRoles {
        /// <summary>
        /// This class carries three string properties beyond the shared four: provider, Roles and
        /// User.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public ulong? ConnID {
            get { return ManagementObject["ConnID"] as ulong?; }
            set { ManagementObject["ConnID"] = value; }
        }

        public object ContextId {
            get { return ManagementObject["ContextId"]; }
            set { ManagementObject["ContextId"] = value; }
        }

        public uint? Flags {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }

        public uint? Level {
            get { return ManagementObject["Level"] as uint?; }
            set { ManagementObject["Level"] = value; }
        }

        /// <summary>
        /// The C# property and the indexer key are both spelled provider in lowercase. The string
        /// key, not the C# name, decides which WMI property is read or written.
        /// </summary>
        public string provider {
            get { return ManagementObject["provider"] as string; }
            set { ManagementObject["provider"] = value; }
        }

        /// <summary>
        /// Roles is returned as a single string, exactly as stored, with no splitting into separate
        /// entries.
        /// </summary>
        public string Roles {
            get { return ManagementObject["Roles"] as string; }
            set { ManagementObject["Roles"] = value; }
        }

        /// <summary>
        /// User is read as a string; a non-string or missing value gives null.
        /// </summary>
        public string User {
            get { return ManagementObject["User"] as string; }
            set { ManagementObject["User"] = value; }
        }

        public AspNetRoleManagerGetUserRoles(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// Returns a list of AspNetRoleManagerGetUserRoles instances
        /// </summary>
        public static IList<AspNetRoleManagerGetUserRoles> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<AspNetRoleManagerGetUserRoles>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            // This queries AspNetRoleManagerGetUserRoles. A filter naming provider must match the
            // key's spelling as used above.
            string queryStr = "select * from AspNetRoleManagerGetUserRoles";
            if (!String.IsNullOrEmpty(filter))
            {
                queryStr += $" where {filter}";
            }
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject item in searcher.Get())
            {
                results.Add(new AspNetRoleManagerGetUserRoles(item));
            }

            return results;
        }
    }
    // Class: AspNetRequestDequeued
    // Path: \\.\root\wmi:AspNetRequestDequeued

    public class AspNetRequestDequeued {
        /// <summary>
        /// Exposes only the four shared properties, so its typed reads are ConnID as ulong? and
        /// Flags and Level as uint?.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public ulong? ConnID {
            get { return ManagementObject["ConnID"] as ulong?; }
            set { ManagementObject["ConnID"] = value; }
        }

        public object ContextId {
            get { return ManagementObject["ContextId"]; }
            set { ManagementObject["ContextId"] = value; }
        }

        public uint? Flags {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }

        public uint? Level {
            get { return ManagementObject["Level"] as uint?; }
            set { ManagementObject["Level"] = value; }
        }

        public AspNetRequestDequeued(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// Returns a list of AspNetRequestDequeued instances
        /// </summary>
        public static IList<AspNetRequestDequeued> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // A fresh list is created on each call, so lists from earlier calls are not changed by
            // later ones.
            var results = new List<AspNetRequestDequeued>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            string queryStr = "select * from AspNetRequestDequeued";
            if (!String.IsNullOrEmpty(filter))
            {
                queryStr += $" where {filter}";
            }
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject item in searcher.Get())
            {
                results.Add(new AspNetRequestDequeued(item));
            }

            return results;
        }
    }
    // Class: AspNetHttpHandlerLeave
    // Path: \\.\root\wmi:AspNetHttpHandlerLeave

    public class AspNetHttpHandlerLeave {
        /// <summary>
        /// Exposes the same four shared properties as AspNetRequestDequeued, wrapped the same way.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public ulong? ConnID {
            get { return ManagementObject["ConnID"] as ulong?; }
            set { ManagementObject["ConnID"] = value; }
        }

        public object ContextId {
            get { return ManagementObject["ContextId"]; }
            set { ManagementObject["ContextId"] = value; }
        }

        public uint? Flags {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }

        public uint? Level {
            get { return ManagementObject["Level"] as uint?; }
            set { ManagementObject["Level"] = value; }
        }

        public AspNetHttpHandlerLeave(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// Returns a list of AspNetHttpHandlerLeave instances
        /// </summary>
        public static IList<AspNetHttpHandlerLeave> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<AspNetHttpHandlerLeave>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            string queryStr = "select * from AspNetHttpHandlerLeave";
            if (!String.IsNullOrEmpty(filter))
            {
                queryStr += $" where {filter}";
            }
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope, query);
            // Searcher options are set before Get is called, so the limit covers this whole query.
            // With the default of 20, that is twenty minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject item in searcher.Get())
            {
                results.Add(new AspNetHttpHandlerLeave(item));
            }

            return results;
        }
    }
    // Class: AspNetPipelineModuleEnter
    // Path: \\.\root\wmi:AspNetPipelineModuleEnter

    public class AspNetPipelineModuleEnter {
        /// <summary>
        /// Has the same five properties as AspNetPipelineModuleLeave, ModuleName included, so code
        /// written for one reads the other's values under the same names.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public ulong? ConnID {
            get { return ManagementObject["ConnID"] as ulong?; }
            set { ManagementObject["ConnID"] = value; }
        }

        public object ContextId {
            get { return ManagementObject["ContextId"]; }
            set { ManagementObject["ContextId"] = value; }
        }

        public uint? Flags {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }

        public uint? Level {
            get { return ManagementObject["Level"] as uint?; }
            set { ManagementObject["Level"] = value; }
        }

        /// <summary>
        /// ModuleName uses the same key and string conversion as the matching property in
        /// AspNetPipelineModuleLeave.
        /// </summary>
        public string ModuleName {
            get { return ManagementObject["ModuleName"] as string; }
            set { ManagementObject["ModuleName"] = value; }
        }

        public AspNetPipelineModuleEnter(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// Returns a list of AspNetPipelineModuleEnter instances
        /// </summary>
        public static IList<AspNetPipelineModuleEnter> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<AspNetPipelineModuleEnter>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            // Only the class name AspNetPipelineModuleEnter differs from the query in
            // AspNetPipelineModuleLeave. A filter written for one is valid syntax for the other.
            string queryStr = "select * from AspNetPipelineModuleEnter";
            if (!String.IsNullOrEmpty(filter))
            {
                queryStr += $" where {filter}";
            }
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject item in searcher.Get())
            {
                results.Add(new AspNetPipelineModuleEnter(item));
            }

            return results;
        }
    }
    // Class: AspNetStartHandler
    // Path: \\.\root\wmi:AspNetStartHandler

    public class AspNetStartHandler {
        /// <summary>
        /// Adds EventName and HandlerName to the shared four. Both are read as strings and are
        /// declared in alphabetical order among the others.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public ulong? ConnID {
            get { return ManagementObject["ConnID"] as ulong?; }
            set { ManagementObject["ConnID"] = value; }
        }

        public object ContextId {
            get { return ManagementObject["ContextId"]; }
            set { ManagementObject["ContextId"] = value; }
        }

        /// <summary>
        /// EventName is read as a string; a mismatched or missing value gives null.
        /// </summary>
        public string EventName {
            get { return ManagementObject["EventName"] as string; }
            set { ManagementObject["EventName"] = value; }
        }

        public uint? Flags {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }

        /// <summary>
        /// HandlerName works the same way as EventName and is keyed by its exact name.
        /// </summary>
        public string HandlerName {
            get { return ManagementObject["HandlerName"] as string; }
            set { ManagementObject["HandlerName"] = value; }
        }

        public uint? Level {
            get { return ManagementObject["Level"] as uint?; }
            set { ManagementObject["Level"] = value; }
        }

        public AspNetStartHandler(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// Returns a list of AspNetStartHandler instances
        /// </summary>
        public static IList<AspNetStartHandler> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<AspNetStartHandler>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            string queryStr = "select * from AspNetStartHandler";
            if (!String.IsNullOrEmpty(filter))
            {
                // The filter can combine conditions with and. For example, EventName = 'a' and
                // Level = 4 becomes the where clause exactly as written.
                queryStr += $" where {filter}";
            }
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject item in searcher.Get())
            {
                results.Add(new AspNetStartHandler(item));
            }

            return results;
        }
    }
    // Class: AspNetProfileBegin
    // Path: \\.\root\wmi:AspNetProfileBegin

    public class AspNetProfileBegin {
        /// <summary>
        /// Exposes only the four shared properties. None of its reads converts a value; each either
        /// unboxes an exact type or returns null.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public ulong? ConnID {
            get { return ManagementObject["ConnID"] as ulong?; }
            set { ManagementObject["ConnID"] = value; }
        }

        public object ContextId {
            get { return ManagementObject["ContextId"]; }
            set { ManagementObject["ContextId"] = value; }
        }

        public uint? Flags {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }

        public uint? Level {
            get { return ManagementObject["Level"] as uint?; }
            set { ManagementObject["Level"] = value; }
        }

        public AspNetProfileBegin(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// Returns a list of AspNetProfileBegin instances
        /// </summary>
        public static IList<AspNetProfileBegin> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<AspNetProfileBegin>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            string queryStr = "select * from AspNetProfileBegin";
            if (!String.IsNullOrEmpty(filter))
            {
                queryStr += $" where {filter}";
            }
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope, query);
            // As in every class here, connectTimeout sets the search options in minutes and plays
            // no part in scope.Connect.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject item in searcher.Get())
            {
                results.Add(new AspNetProfileBegin(item));
            }

            return results;
        }
    }
    // Class: AspNetAcquireSessionBegin
    // Path: \\.\root\wmi:AspNetAcquireSessionBegin

    public class AspNetAcquireSessionBegin {
        /// <summary>
        /// Exposes the same four shared properties, with ContextId returned untyped.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public ulong? ConnID {
            get { return ManagementObject["ConnID"] as ulong?; }
            set { ManagementObject["ConnID"] = value; }
        }

        public object ContextId {
            get { return ManagementObject["ContextId"]; }
            set { ManagementObject["ContextId"] = value; }
        }

        public uint? Flags {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }

        public uint? Level {
            get { return ManagementObject["Level"] as uint?; }
            set { ManagementObject["Level"] = value; }
        }

        public AspNetAcquireSessionBegin(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// Returns a list of AspNetAcquireSessionBegin instances
        /// </summary>
        public static IList<AspNetAcquireSessionBegin> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<AspNetAcquireSessionBegin>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            // This queries AspNetAcquireSessionBegin. With an empty filter it selects every
            // instance of the class on the target machine.
            string queryStr = "select * from AspNetAcquireSessionBegin";
            if (!String.IsNullOrEmpty(filter))
            {
                queryStr += $" where {filter}";
            }
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject item in searcher.Get())
            {
                // Each wrapper keeps a reference to its own ManagementObject from the search
                // results, so properties stay readable after this method returns.
                results.Add(new AspNetAcquireSessionBegin(item));
            }

            return results;
        }
    }
    // Class: AspNetMapHandlerEnter
    // Path: \\.\root\wmi:AspNetMapHandlerEnter

    public class AspNetMapHandlerEnter {
        /// <summary>
        /// This is the last class in the file and exposes the same four shared properties as
        /// AspNetMapHandlerLeave.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public ulong? ConnID {
            get { return ManagementObject["ConnID"] as ulong?; }
            set { ManagementObject["ConnID"] = value; }
        }

        public object ContextId {
            get { return ManagementObject["ContextId"]; }
            set { ManagementObject["ContextId"] = value; }
        }

        public uint? Flags {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }

        public uint? Level {
            get { return ManagementObject["Level"] as uint?; }
            set { ManagementObject["Level"] = value; }
        }

        public AspNetMapHandlerEnter(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// Returns a list of AspNetMapHandlerEnter instances
        /// </summary>
        public static IList<AspNetMapHandlerEnter> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<AspNetMapHandlerEnter>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            // This queries AspNetMapHandlerEnter. An invalid filter is not checked here, so any
            // error comes from the searcher during enumeration, not while the string is built.
            string queryStr = "select * from AspNetMapHandlerEnter";
            if (!String.IsNullOrEmpty(filter))
            {
                queryStr += $" where {filter}";
            }
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject item in searcher.Get())
            {
                results.Add(new AspNetMapHandlerEnter(item));
            }

            // Returns the filled list, which is empty when no instance matched the query.
            return results;
        }
    }
}
