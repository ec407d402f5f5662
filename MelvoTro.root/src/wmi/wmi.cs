/*
 * Wraps instances of WMI classes in the root\WMI namespace, one C# class per WMI class. Each
 * wrapper holds a ManagementObject and exposes some of its Flags, Level, ModID or msgStr
 * properties as typed accessors. A caller starts with a class's static GetInstances, which
 * connects to root\WMI on the named computer, runs a select over that class with an optional where
 * clause, and wraps every returned object. The wrappers share no state, and each GetInstances call
 * opens its own scope and searcher. Property setters change only the wrapped object in memory, so
 * storing a change on the computer needs a later Put on ManagementObject.
 */
namespace MelvoTro.root.wmi {
using System;
using System.Management;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Holds one MupLog instance and keeps no copy of its values. Every read and write goes through the
/// ManagementObject indexer, so the wrapper always shows whatever the wrapped object holds at that
/// moment.
/// </summary>
public class MupLog
{
    /// <summary>
    /// The constructor sets this and nothing checks it for null, so a null here makes every
    /// property access throw NullReferenceException. Assigning a different object sends all later
    /// property calls to that object.
    /// </summary>
    public ManagementObject ManagementObject {
        get;
        set;
    }
    /// <summary>
    /// The getter uses an as-cast, which yields null both when Flags is WMI null and when the
    /// stored value is not a boxed uint. A null result does not tell these two cases apart.
    /// </summary>
    public uint? Flags
    {
        get {
            return this.ManagementObject["Flags"] as uint?;
        }
        set {
            // Assigning null stores a WMI null, and a non-null value is boxed as uint. The change
            // stays in this in-memory object until Put is called on ManagementObject.
            this.ManagementObject["Flags"] = value;
        }
    }
	
    public MupLog(ManagementObject obj) {
        this.ManagementObject = obj;
    }
    
    /// <summary>
    /// Returns every MupLog instance on computerName, or an empty list when none match. Connection
    /// and query errors come out as System.Management exceptions, not as an empty list. The whole
    /// result is read into memory before the method returns.
    /// </summary>
    public static System.Collections.Generic.IList<MupLog> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
        
        System.Collections.Generic.List<MupLog> collection = new System.Collections.Generic.List<MupLog>();
        
        // Builds a UNC-style namespace path: the default "." gives \\.\Root\WMI for the local
        // computer, and "host1" gives \\host1\Root\WMI.
        ManagementScope scope = new ManagementScope(("\\\\" 
                        + (computerName + "\\Root\\WMI")));
        // Connecting explicitly here makes an unreachable computer, a missing namespace or denied
        // access fail at this point, before any query is built.
        scope.Connect();
        string query = "select * from MupLog";
        // Null and empty filters both leave the query without a where clause.
        if (!string.IsNullOrEmpty(filter)) {
            // The filter is appended as raw WQL text with no quoting or checks, so it must be a
            // complete condition. For example, filter "Flags = 1" gives select * from MupLog where
            // Flags = 1, and malformed text fails only when the query runs.
            query = (query + (" where " + filter));
        }
        ObjectQuery objQuery = new ObjectQuery(query);
        ManagementObjectSearcher objSearcher = new ManagementObjectSearcher(scope, objQuery);
		// TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot, so the
		// default 20 means twenty minutes. It limits the search, not the Connect call made
		// earlier.
		objSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        // Get runs the query, and the foreach casts each result to ManagementObject. The wrappers
        // keep those objects after this method returns.
        foreach (ManagementObject obj in objSearcher.Get()) {
            collection.Add(new MupLog(obj));
        }
        return collection;
    }
}

/// <summary>
/// Wraps one NwfMsmCtlGuid instance and exposes only Flags as a typed property. Its query pattern
/// is the same as MupLog's.
/// </summary>
public class NwfMsmCtlGuid
{
    public ManagementObject ManagementObject {
        get;
        set;
    }
    public uint? Flags
    {
        get {
            // Null when Flags holds no value or holds a type other than uint.
            return this.ManagementObject["Flags"] as uint?;
        }
        set {
            // Only the local object changes until Put on ManagementObject writes it back.
            this.ManagementObject["Flags"] = value;
        }
    }
	
    public NwfMsmCtlGuid(ManagementObject obj) {
        this.ManagementObject = obj;
    }
    
    /// <summary>
    /// Throws, rather than returning an empty list, when the connection fails. An empty list
    /// therefore only means that no instance matched.
    /// </summary>
    public static System.Collections.Generic.IList<NwfMsmCtlGuid> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
        
        System.Collections.Generic.List<NwfMsmCtlGuid> collection = new System.Collections.Generic.List<NwfMsmCtlGuid>();
        
        ManagementScope scope = new ManagementScope(("\\\\" 
                        + (computerName + "\\Root\\WMI")));
        scope.Connect();
        string query = "select * from NwfMsmCtlGuid";
        if (!string.IsNullOrEmpty(filter)) {
            // The filter must be a whole WQL condition, such as "Flags > 0"; an invalid one is
            // rejected by WMI when the query runs.
            query = (query + (" where " + filter));
        }
        ObjectQuery objQuery = new ObjectQuery(query);
        ManagementObjectSearcher objSearcher = new ManagementObjectSearcher(scope, objQuery);
		// The value is in minutes, so connectTimeout 1 gives a one-minute limit.
		objSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject obj in objSearcher.Get()) {
            collection.Add(new NwfMsmCtlGuid(obj));
        }
        return collection;
    }
}

/// <summary>
/// Wraps one CscService instance and exposes both Flags and Level, each as a nullable uint read
/// live from the wrapped object.
/// </summary>
public class CscService
{
    public ManagementObject ManagementObject {
        get;
        set;
    }
    public uint? Flags
    {
        get {
            return this.ManagementObject["Flags"] as uint?;
        }
        set {
            this.ManagementObject["Flags"] = value;
        }
    }
    /// <summary>
    /// Level follows the same rule as Flags: null means either no value or a stored type other than
    /// uint.
    /// </summary>
    public uint? Level
    {
        get {
            return this.ManagementObject["Level"] as uint?;
        }
        set {
            // Setting Level leaves Flags untouched. Both edits stay local until Put is called on
            // ManagementObject.
            this.ManagementObject["Level"] = value;
        }
    }
	
    public CscService(ManagementObject obj) {
        this.ManagementObject = obj;
    }
    
    /// <summary>
    /// Each call makes its own scope and search, so repeated calls reconnect rather than reuse a
    /// connection.
    /// </summary>
    public static System.Collections.Generic.IList<CscService> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
        
        System.Collections.Generic.List<CscService> collection = new System.Collections.Generic.List<CscService>();
        
        ManagementScope scope = new ManagementScope(("\\\\" 
                        + (computerName + "\\Root\\WMI")));
        scope.Connect();
        // The class name is fixed, so a filter can narrow the results but cannot change which
        // class is read.
        string query = "select * from CscService";
        if (!string.IsNullOrEmpty(filter)) {
            query = (query + (" where " + filter));
        }
        ObjectQuery objQuery = new ObjectQuery(query);
        ManagementObjectSearcher objSearcher = new ManagementObjectSearcher(scope, objQuery);
		// The default of 20 sets a twenty-minute limit on the search.
		objSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject obj in objSearcher.Get()) {
            collection.Add(new CscService(obj));
        }
        return collection;
    }
}

/// <summary>
/// Wraps one MsftDiscFormat2StreamInterleave instance with typed Flags and Level properties.
/// </summary>
public class MsftDiscFormat2StreamInterleave
{
    public ManagementObject ManagementObject {
        get;
        set;
    }
    public uint? Flags
    {
        get {
            return this.ManagementObject["Flags"] as uint?;
        }
        set {
            this.ManagementObject["Flags"] = value;
        }
    }
    public uint? Level
    {
        get {
            // Reads the current Level from the wrapped object on every call; nothing is cached.
            return this.ManagementObject["Level"] as uint?;
        }
        set {
            // A null assignment clears Level in the local object only.
            this.ManagementObject["Level"] = value;
        }
    }
	
    public MsftDiscFormat2StreamInterleave(ManagementObject obj) {
        this.ManagementObject = obj;
    }
    
    /// <summary>
    /// Returns the matching instances in the order the search yields them, one wrapper per object.
    /// </summary>
    public static System.Collections.Generic.IList<MsftDiscFormat2StreamInterleave> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
        
        System.Collections.Generic.List<MsftDiscFormat2StreamInterleave> collection = new System.Collections.Generic.List<MsftDiscFormat2StreamInterleave>();
        
        ManagementScope scope = new ManagementScope(("\\\\" 
                        + (computerName + "\\Root\\WMI")));
        scope.Connect();
        string query = "select * from MsftDiscFormat2StreamInterleave";
        if (!string.IsNullOrEmpty(filter)) {
            // The where clause is joined with single spaces, so "Level = 4" gives select * from
            // MsftDiscFormat2StreamInterleave where Level = 4.
            query = (query + (" where " + filter));
        }
        ObjectQuery objQuery = new ObjectQuery(query);
        ManagementObjectSearcher objSearcher = new ManagementObjectSearcher(scope, objQuery);
		objSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject obj in objSearcher.Get()) {
            collection.Add(new MsftDiscFormat2StreamInterleave(obj));
        }
        return collection;
    }
}

/// <summary>
/// Wraps one KerberosDebugTrace instance and exposes only Flags.
/// </summary>
public class KerberosDebugTrace
{
    public ManagementObject ManagementObject {
        get;
        set;
    }
    public uint? Flags
    {
        get {
            return this.ManagementObject["Flags"] as uint?;
        }
        set {
            // A boxed uint or null is stored as given; saving it on the computer needs Put on
            // ManagementObject.
            this.ManagementObject["Flags"] = value;
        }
    }
	
    public KerberosDebugTrace(ManagementObject obj) {
        this.ManagementObject = obj;
    }
    
    /// <summary>
    /// Fails at Connect before querying when computerName cannot be reached.
    /// </summary>
    public static System.Collections.Generic.IList<KerberosDebugTrace> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
        
        System.Collections.Generic.List<KerberosDebugTrace> collection = new System.Collections.Generic.List<KerberosDebugTrace>();
        
        ManagementScope scope = new ManagementScope(("\\\\" 
                        + (computerName + "\\Root\\WMI")));
        scope.Connect();
        string query = "select * from KerberosDebugTrace";
        if (!string.IsNullOrEmpty(filter)) {
            // A filter naming a property that KerberosDebugTrace lacks fails when the query runs,
            // not here.
            query = (query + (" where " + filter));
        }
        ObjectQuery objQuery = new ObjectQuery(query);
        ManagementObjectSearcher objSearcher = new ManagementObjectSearcher(scope, objQuery);
		objSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject obj in objSearcher.Get()) {
            collection.Add(new KerberosDebugTrace(obj));
        }
        return collection;
    }
}

/// <summary>
/// Wraps one MsftDiscFormat2StreamConcatenate instance with typed Flags and Level.
/// </summary>
public class MsftDiscFormat2StreamConcatenate
{
    public ManagementObject ManagementObject {
        get;
        set;
    }
    public uint? Flags
    {
        get {
            return this.ManagementObject["Flags"] as uint?;
        }
        set {
            this.ManagementObject["Flags"] = value;
        }
    }
    public uint? Level
    {
        get {
            // Null when Level is unset or stored as a type other than uint.
            return this.ManagementObject["Level"] as uint?;
        }
        set {
            this.ManagementObject["Level"] = value;
        }
    }
	
    public MsftDiscFormat2StreamConcatenate(ManagementObject obj) {
        this.ManagementObject = obj;
    }
    
    /// <summary>
    /// Returns an empty list, never null, when nothing matches.
    /// </summary>
    public static System.Collections.Generic.IList<MsftDiscFormat2StreamConcatenate> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
        
        System.Collections.Generic.List<MsftDiscFormat2StreamConcatenate> collection = new System.Collections.Generic.List<MsftDiscFormat2StreamConcatenate>();
        
        ManagementScope scope = new ManagementScope(("\\\\" 
                        + (computerName + "\\Root\\WMI")));
        scope.Connect();
        string query = "select * from MsftDiscFormat2StreamConcatenate";
        if (!string.IsNullOrEmpty(filter)) {
            query = (query + (" where " + filter));
        }
        ObjectQuery objQuery = new ObjectQuery(query);
        ManagementObjectSearcher objSearcher = new ManagementObjectSearcher(scope, objQuery);
		// A connectTimeout of 0 builds a zero TimeSpan for the search.
		objSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject obj in objSearcher.Get()) {
            collection.Add(new MsftDiscFormat2StreamConcatenate(obj));
        }
        return collection;
    }
}

/// <summary>
/// Wraps one HostProcessTraceGuid instance with typed Flags and Level properties.
/// </summary>
public class HostProcessTraceGuid
{
    public ManagementObject ManagementObject {
        get;
        set;
    }
    public uint? Flags
    {
        get {
            // The as-cast never throws on a type mismatch; it returns null instead.
            return this.ManagementObject["Flags"] as uint?;
        }
        set {
            this.ManagementObject["Flags"] = value;
        }
    }
    public uint? Level
    {
        get {
            return this.ManagementObject["Level"] as uint?;
        }
        set {
            this.ManagementObject["Level"] = value;
        }
    }
	
    /// <summary>
    /// Keeps the given object as is, without copying or validating it.
    /// </summary>
    public HostProcessTraceGuid(ManagementObject obj) {
        this.ManagementObject = obj;
    }
    
    /// <summary>
    /// Reads all HostProcessTraceGuid instances on the target computer into a list.
    /// </summary>
    public static System.Collections.Generic.IList<HostProcessTraceGuid> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
        
        System.Collections.Generic.List<HostProcessTraceGuid> collection = new System.Collections.Generic.List<HostProcessTraceGuid>();
        
        ManagementScope scope = new ManagementScope(("\\\\" 
                        + (computerName + "\\Root\\WMI")));
        scope.Connect();
        string query = "select * from HostProcessTraceGuid";
        if (!string.IsNullOrEmpty(filter)) {
            query = (query + (" where " + filter));
        }
        ObjectQuery objQuery = new ObjectQuery(query);
        ManagementObjectSearcher objSearcher = new ManagementObjectSearcher(scope, objQuery);
		objSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject obj in objSearcher.Get()) {
            collection.Add(new HostProcessTraceGuid(obj));
        }
        return collection;
    }
}

/// <summary>
/// Wraps one WMI_Tracing instance and exposes only Flags.
/// </summary>
public class WMI_Tracing
{
    public ManagementObject ManagementObject {
        get;
        set;
    }
    public uint? Flags
    {
        get {
            return this.ManagementObject["Flags"] as uint?;
        }
        set {
            // The new value is visible to later reads through this wrapper at once, but it reaches
            // the computer only after Put.
            this.ManagementObject["Flags"] = value;
        }
    }
	
    public WMI_Tracing(ManagementObject obj) {
        this.ManagementObject = obj;
    }
    
    /// <summary>
    /// Uses the same root\WMI path and query shape as the other wrappers, with WMI_Tracing as the
    /// class.
    /// </summary>
    public static System.Collections.Generic.IList<WMI_Tracing> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
        
        System.Collections.Generic.List<WMI_Tracing> collection = new System.Collections.Generic.List<WMI_Tracing>();
        
        ManagementScope scope = new ManagementScope(("\\\\" 
                        + (computerName + "\\Root\\WMI")));
        scope.Connect();
        string query = "select * from WMI_Tracing";
        if (!string.IsNullOrEmpty(filter)) {
            // A null or empty filter returns every WMI_Tracing instance.
            query = (query + (" where " + filter));
        }
        ObjectQuery objQuery = new ObjectQuery(query);
        ManagementObjectSearcher objSearcher = new ManagementObjectSearcher(scope, objQuery);
		objSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject obj in objSearcher.Get()) {
            collection.Add(new WMI_Tracing(obj));
        }
        return collection;
    }
}

/// <summary>
/// Wraps one LLTDSVC instance and exposes only Flags.
/// </summary>
public class LLTDSVC
{
    public ManagementObject ManagementObject {
        get;
        set;
    }
    public uint? Flags
    {
        get {
            // Returns null when Flags has no value on this instance.
            return this.ManagementObject["Flags"] as uint?;
        }
        set {
            this.ManagementObject["Flags"] = value;
        }
    }
	
    public LLTDSVC(ManagementObject obj) {
        this.ManagementObject = obj;
    }
    
    /// <summary>
    /// Reads every matching LLTDSVC instance before returning, so a large result is held fully in
    /// memory.
    /// </summary>
    public static System.Collections.Generic.IList<LLTDSVC> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
        
        System.Collections.Generic.List<LLTDSVC> collection = new System.Collections.Generic.List<LLTDSVC>();
        
        ManagementScope scope = new ManagementScope(("\\\\" 
                        + (computerName + "\\Root\\WMI")));
        scope.Connect();
        string query = "select * from LLTDSVC";
        if (!string.IsNullOrEmpty(filter)) {
            query = (query + (" where " + filter));
        }
        ObjectQuery objQuery = new ObjectQuery(query);
        ManagementObjectSearcher objSearcher = new ManagementObjectSearcher(scope, objQuery);
		// The search limit is connectTimeout minutes, twenty by default.
		objSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject obj in objSearcher.Get()) {
            collection.Add(new LLTDSVC(obj));
        }
        return collection;
    }
}

/// <summary>
/// Wraps one RDP4VSTrace instance and exposes only Flags.
/// </summary>
public class RDP4VSTrace
{
    public ManagementObject ManagementObject {
        get;
        set;
    }
    public uint? Flags
    {
        get {
            return this.ManagementObject["Flags"] as uint?;
        }
        set {
            // Assigning null stores WMI null in the local object.
            this.ManagementObject["Flags"] = value;
        }
    }
	
    public RDP4VSTrace(ManagementObject obj) {
        this.ManagementObject = obj;
    }
    
    /// <summary>
    /// Errors from Connect or from running the search propagate to the caller unchanged.
    /// </summary>
    public static System.Collections.Generic.IList<RDP4VSTrace> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
        
        System.Collections.Generic.List<RDP4VSTrace> collection = new System.Collections.Generic.List<RDP4VSTrace>();
        
        ManagementScope scope = new ManagementScope(("\\\\" 
                        + (computerName + "\\Root\\WMI")));
        scope.Connect();
        string query = "select * from RDP4VSTrace";
        if (!string.IsNullOrEmpty(filter)) {
            query = (query + (" where " + filter));
        }
        ObjectQuery objQuery = new ObjectQuery(query);
        ManagementObjectSearcher objSearcher = new ManagementObjectSearcher(scope, objQuery);
		objSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject obj in objSearcher.Get()) {
            collection.Add(new RDP4VSTrace(obj));
        }
        return collection;
    }
}

/// <summary>
/// Wraps one CtlGuidWpdFs instance and exposes only Flags.
/// </summary>
public class CtlGuidWpdFs
{
    public ManagementObject ManagementObject {
        get;
        set;
    }
    public uint? Flags
    {
        get {
            // A stored value that is not a uint reads as null.
            return this.ManagementObject["Flags"] as uint?;
        }
        set {
            this.ManagementObject["Flags"] = value;
        }
    }
	
    public CtlGuidWpdFs(ManagementObject obj) {
        this.ManagementObject = obj;
    }
    
    /// <summary>
    /// Each returned wrapper holds its own ManagementObject from the search results.
    /// </summary>
    public static System.Collections.Generic.IList<CtlGuidWpdFs> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
        
        System.Collections.Generic.List<CtlGuidWpdFs> collection = new System.Collections.Generic.List<CtlGuidWpdFs>();
        
        ManagementScope scope = new ManagementScope(("\\\\" 
                        + (computerName + "\\Root\\WMI")));
        scope.Connect();
        string query = "select * from CtlGuidWpdFs";
        if (!string.IsNullOrEmpty(filter)) {
            // The filter text is inserted verbatim after " where ".
            query = (query + (" where " + filter));
        }
        ObjectQuery objQuery = new ObjectQuery(query);
        ManagementObjectSearcher objSearcher = new ManagementObjectSearcher(scope, objQuery);
		objSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject obj in objSearcher.Get()) {
            collection.Add(new CtlGuidWpdFs(obj));
        }
        return collection;
    }
}

/// <summary>
/// Wraps one iScsi instance and exposes only Flags.
/// </summary>
public class iScsi
{
    public ManagementObject ManagementObject {
        get;
        set;
    }
    public uint? Flags
    {
        get {
            return this.ManagementObject["Flags"] as uint?;
        }
        set {
            // Writes only the local copy of Flags until Put is called.
            this.ManagementObject["Flags"] = value;
        }
    }
	
    public iScsi(ManagementObject obj) {
        this.ManagementObject = obj;
    }
    
    /// <summary>
    /// An unreachable computerName makes Connect throw, so no partial list is returned.
    /// </summary>
    public static System.Collections.Generic.IList<iScsi> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
        
        System.Collections.Generic.List<iScsi> collection = new System.Collections.Generic.List<iScsi>();
        
        ManagementScope scope = new ManagementScope(("\\\\" 
                        + (computerName + "\\Root\\WMI")));
        scope.Connect();
        string query = "select * from iScsi";
        if (!string.IsNullOrEmpty(filter)) {
            query = (query + (" where " + filter));
        }
        ObjectQuery objQuery = new ObjectQuery(query);
        ManagementObjectSearcher objSearcher = new ManagementObjectSearcher(scope, objQuery);
		objSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject obj in objSearcher.Get()) {
            collection.Add(new iScsi(obj));
        }
        return collection;
    }
}

/// <summary>
/// Wraps one Bid2Etw_RowsetHelper_1 instance with no typed properties, so any value must be read by
/// name through the ManagementObject indexer.
/// </summary>
public class Bid2Etw_RowsetHelper_1
{
    public ManagementObject ManagementObject {
        get;
        set;
    }
	
    public Bid2Etw_RowsetHelper_1(ManagementObject obj) {
        this.ManagementObject = obj;
    }
    
    /// <summary>
    /// Returns wrappers whose only member is the raw ManagementObject.
    /// </summary>
    public static System.Collections.Generic.IList<Bid2Etw_RowsetHelper_1> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
        
        System.Collections.Generic.List<Bid2Etw_RowsetHelper_1> collection = new System.Collections.Generic.List<Bid2Etw_RowsetHelper_1>();
        
        ManagementScope scope = new ManagementScope(("\\\\" 
                        + (computerName + "\\Root\\WMI")));
        scope.Connect();
        // The query always selects every property of Bid2Etw_RowsetHelper_1, and only the where
        // clause can change.
        string query = "select * from Bid2Etw_RowsetHelper_1";
        if (!string.IsNullOrEmpty(filter)) {
            query = (query + (" where " + filter));
        }
        ObjectQuery objQuery = new ObjectQuery(query);
        ManagementObjectSearcher objSearcher = new ManagementObjectSearcher(scope, objQuery);
		objSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject obj in objSearcher.Get()) {
            collection.Add(new Bid2Etw_RowsetHelper_1(obj));
        }
        return collection;
    }
}

/// <summary>
/// Wraps one Bid2Etw_RowsetHelper_1_Trace instance with no typed properties; values are reached
/// through ManagementObject.
/// </summary>
public class Bid2Etw_RowsetHelper_1_Trace
{
    public ManagementObject ManagementObject {
        get;
        set;
    }
	
    public Bid2Etw_RowsetHelper_1_Trace(ManagementObject obj) {
        this.ManagementObject = obj;
    }
    
    /// <summary>
    /// Queries Bid2Etw_RowsetHelper_1_Trace on the given computer, with an optional filter.
    /// </summary>
    public static System.Collections.Generic.IList<Bid2Etw_RowsetHelper_1_Trace> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
        
        System.Collections.Generic.List<Bid2Etw_RowsetHelper_1_Trace> collection = new System.Collections.Generic.List<Bid2Etw_RowsetHelper_1_Trace>();
        
        ManagementScope scope = new ManagementScope(("\\\\" 
                        + (computerName + "\\Root\\WMI")));
        scope.Connect();
        string query = "select * from Bid2Etw_RowsetHelper_1_Trace";
        if (!string.IsNullOrEmpty(filter)) {
            query = (query + (" where " + filter));
        }
        ObjectQuery objQuery = new ObjectQuery(query);
        ManagementObjectSearcher objSearcher = new ManagementObjectSearcher(scope, objQuery);
		// The default connectTimeout of 20 sets a twenty-minute limit here.
		objSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject obj in objSearcher.Get()) {
            collection.Add(new Bid2Etw_RowsetHelper_1_Trace(obj));
        }
        return collection;
    }
}

/// <summary>
/// Wraps one Bid2Etw_RowsetHelper_1_Trace_TextW instance with a typed ModID and an untyped msgStr.
/// </summary>
public class Bid2Etw_RowsetHelper_1_Trace_TextW
{
    public ManagementObject ManagementObject {
        get;
        set;
    }
    public uint? ModID
    {
        get {
            // Null when ModID has no value or is stored as a type other than uint.
            return this.ManagementObject["ModID"] as uint?;
        }
        set {
            this.ManagementObject["ModID"] = value;
        }
    }
    /// <summary>
    /// msgStr is returned as the raw object with no conversion, so the caller must check its
    /// runtime type. It is null when the property holds no value.
    /// </summary>
    public object msgStr
    {
        get {
            return this.ManagementObject["msgStr"];
        }
        set {
            // Accepts any object without a type check here, leaving any conversion to
            // System.Management. The value stays local until Put.
            this.ManagementObject["msgStr"] = value;
        }
    }
	
    public Bid2Etw_RowsetHelper_1_Trace_TextW(ManagementObject obj) {
        this.ManagementObject = obj;
    }
    
    /// <summary>
    /// Returns each Bid2Etw_RowsetHelper_1_Trace_TextW instance with ModID and msgStr readable
    /// through the wrapper.
    /// </summary>
    public static System.Collections.Generic.IList<Bid2Etw_RowsetHelper_1_Trace_TextW> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
        
        System.Collections.Generic.List<Bid2Etw_RowsetHelper_1_Trace_TextW> collection = new System.Collections.Generic.List<Bid2Etw_RowsetHelper_1_Trace_TextW>();
        
        ManagementScope scope = new ManagementScope(("\\\\" 
                        + (computerName + "\\Root\\WMI")));
        scope.Connect();
        string query = "select * from Bid2Etw_RowsetHelper_1_Trace_TextW";
        if (!string.IsNullOrEmpty(filter)) {
            // A filter such as "ModID = 2" keeps only the instances with that ModID.
            query = (query + (" where " + filter));
        }
        ObjectQuery objQuery = new ObjectQuery(query);
        ManagementObjectSearcher objSearcher = new ManagementObjectSearcher(scope, objQuery);
		objSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject obj in objSearcher.Get()) {
            collection.Add(new Bid2Etw_RowsetHelper_1_Trace_TextW(obj));
        }
        return collection;
    }
}

/// <summary>
/// Wraps one Bid2Etw_RowsetHelper_1_Trace_TextA instance with the same ModID and msgStr accessors
/// as the TextW wrapper.
/// </summary>
public class Bid2Etw_RowsetHelper_1_Trace_TextA
{
    public ManagementObject ManagementObject {
        get;
        set;
    }
    public uint? ModID
    {
        get {
            // Reads ModID live through an as-cast, giving null rather than throwing on a type
            // mismatch.
            return this.ManagementObject["ModID"] as uint?;
        }
        set {
            this.ManagementObject["ModID"] = value;
        }
    }
    public object msgStr
    {
        get {
            // Returns whatever object msgStr holds, unchanged.
            return this.ManagementObject["msgStr"];
        }
        set {
            this.ManagementObject["msgStr"] = value;
        }
    }
	
    public Bid2Etw_RowsetHelper_1_Trace_TextA(ManagementObject obj) {
        this.ManagementObject = obj;
    }
    
    /// <summary>
    /// Returns an empty list when no Bid2Etw_RowsetHelper_1_Trace_TextA instance matches.
    /// </summary>
    public static System.Collections.Generic.IList<Bid2Etw_RowsetHelper_1_Trace_TextA> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
        
        System.Collections.Generic.List<Bid2Etw_RowsetHelper_1_Trace_TextA> collection = new System.Collections.Generic.List<Bid2Etw_RowsetHelper_1_Trace_TextA>();
        
        ManagementScope scope = new ManagementScope(("\\\\" 
                        + (computerName + "\\Root\\WMI")));
        scope.Connect();
        string query = "select * from Bid2Etw_RowsetHelper_1_Trace_TextA";
        if (!string.IsNullOrEmpty(filter)) {
            query = (query + (" where " + filter));
        }
        ObjectQuery objQuery = new ObjectQuery(query);
        ManagementObjectSearcher objSearcher = new ManagementObjectSearcher(scope, objQuery);
		objSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject obj in objSearcher.Get()) {
            collection.Add(new Bid2Etw_RowsetHelper_1_Trace_TextA(obj));
        }
        return collection;
    }
}

/// <summary>
/// Wraps one MobTabPerfTraceProvider instance and exposes only Flags.
/// </summary>
public class MobTabPerfTraceProvider
{
    public ManagementObject ManagementObject {
        get;
        set;
    }
    public uint? Flags
    {
        get {
            return this.ManagementObject["Flags"] as uint?;
        }
        set {
            // The change stays in memory until Put is called on ManagementObject.
            this.ManagementObject["Flags"] = value;
        }
    }
	
    public MobTabPerfTraceProvider(ManagementObject obj) {
        this.ManagementObject = obj;
    }
    
    /// <summary>
    /// Connects, queries MobTabPerfTraceProvider and wraps each result, in that order.
    /// </summary>
    public static System.Collections.Generic.IList<MobTabPerfTraceProvider> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
        
        System.Collections.Generic.List<MobTabPerfTraceProvider> collection = new System.Collections.Generic.List<MobTabPerfTraceProvider>();
        
        ManagementScope scope = new ManagementScope(("\\\\" 
                        + (computerName + "\\Root\\WMI")));
        scope.Connect();
        string query = "select * from MobTabPerfTraceProvider";
        if (!string.IsNullOrEmpty(filter)) {
            query = (query + (" where " + filter));
        }
        ObjectQuery objQuery = new ObjectQuery(query);
        ManagementObjectSearcher objSearcher = new ManagementObjectSearcher(scope, objQuery);
		objSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject obj in objSearcher.Get()) {
            collection.Add(new MobTabPerfTraceProvider(obj));
        }
        return collection;
    }
}

/// <summary>
/// Wraps one Bid2Etw_SQLOLEDB_1 instance with no typed properties.
/// </summary>
public class Bid2Etw_SQLOLEDB_1
{
    public ManagementObject ManagementObject {
        get;
        set;
    }
	
    public Bid2Etw_SQLOLEDB_1(ManagementObject obj) {
        this.ManagementObject = obj;
    }
    
    /// <summary>
    /// Returns wrappers that give access only to the raw ManagementObject of each
    /// Bid2Etw_SQLOLEDB_1 instance.
    /// </summary>
    public static System.Collections.Generic.IList<Bid2Etw_SQLOLEDB_1> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
        
        System.Collections.Generic.List<Bid2Etw_SQLOLEDB_1> collection = new System.Collections.Generic.List<Bid2Etw_SQLOLEDB_1>();
        
        ManagementScope scope = new ManagementScope(("\\\\" 
                        + (computerName + "\\Root\\WMI")));
        scope.Connect();
        string query = "select * from Bid2Etw_SQLOLEDB_1";
        if (!string.IsNullOrEmpty(filter)) {
            // An invalid filter fails when the search runs.
            query = (query + (" where " + filter));
        }
        ObjectQuery objQuery = new ObjectQuery(query);
        ManagementObjectSearcher objSearcher = new ManagementObjectSearcher(scope, objQuery);
		objSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject obj in objSearcher.Get()) {
            collection.Add(new Bid2Etw_SQLOLEDB_1(obj));
        }
        return collection;
    }
}

/// <summary>
/// Wraps one Bid2Etw_SQLOLEDB_1_Trace instance with no typed properties.
/// </summary>
public class Bid2Etw_SQLOLEDB_1_Trace
{
    public ManagementObject ManagementObject {
        get;
        set;
    }
	
    public Bid2Etw_SQLOLEDB_1_Trace(ManagementObject obj) {
        this.ManagementObject = obj;
    }
    
    /// <summary>
    /// Queries Bid2Etw_SQLOLEDB_1_Trace under root\WMI and lists every match.
    /// </summary>
    public static System.Collections.Generic.IList<Bid2Etw_SQLOLEDB_1_Trace> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
        
        System.Collections.Generic.List<Bid2Etw_SQLOLEDB_1_Trace> collection = new System.Collections.Generic.List<Bid2Etw_SQLOLEDB_1_Trace>();
        
        ManagementScope scope = new ManagementScope(("\\\\" 
                        + (computerName + "\\Root\\WMI")));
        scope.Connect();
        string query = "select * from Bid2Etw_SQLOLEDB_1_Trace";
        if (!string.IsNullOrEmpty(filter)) {
            query = (query + (" where " + filter));
        }
        ObjectQuery objQuery = new ObjectQuery(query);
        ManagementObjectSearcher objSearcher = new ManagementObjectSearcher(scope, objQuery);
		objSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject obj in objSearcher.Get()) {
            collection.Add(new Bid2Etw_SQLOLEDB_1_Trace(obj));
        }
        return collection;
    }
}

/// <summary>
/// Wraps one Bid2Etw_SQLOLEDB_1_Trace_TextW instance with a typed ModID and a raw msgStr.
/// </summary>
public class Bid2Etw_SQLOLEDB_1_Trace_TextW
{
    public ManagementObject ManagementObject {
        get;
        set;
    }
    public uint? ModID
    {
        get {
            return this.ManagementObject["ModID"] as uint?;
        }
        set {
            // A null ModID stores WMI null in the local object.
            this.ManagementObject["ModID"] = value;
        }
    }
    public object msgStr
    {
        get {
            // msgStr is returned without conversion, so its runtime type decides how the caller
            // can use it.
            return this.ManagementObject["msgStr"];
        }
        set {
            this.ManagementObject["msgStr"] = value;
        }
    }
	
    public Bid2Etw_SQLOLEDB_1_Trace_TextW(ManagementObject obj) {
        this.ManagementObject = obj;
    }
    
    /// <summary>
    /// Each call connects afresh and returns one wrapper per Bid2Etw_SQLOLEDB_1_Trace_TextW
    /// instance.
    /// </summary>
    public static System.Collections.Generic.IList<Bid2Etw_SQLOLEDB_1_Trace_TextW> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
        
        System.Collections.Generic.List<Bid2Etw_SQLOLEDB_1_Trace_TextW> collection = new System.Collections.Generic.List<Bid2Etw_SQLOLEDB_1_Trace_TextW>();
        
        ManagementScope scope = new ManagementScope(("\\\\" 
                        + (computerName + "\\Root\\WMI")));
        scope.Connect();
        string query = "select * from Bid2Etw_SQLOLEDB_1_Trace_TextW";
        if (!string.IsNullOrEmpty(filter)) {
            query = (query + (" where " + filter));
        }
        ObjectQuery objQuery = new ObjectQuery(query);
        ManagementObjectSearcher objSearcher = new ManagementObjectSearcher(scope, objQuery);
		objSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject obj in objSearcher.Get()) {
            collection.Add(new Bid2Etw_SQLOLEDB_1_Trace_TextW(obj));
        }
        return collection;
    }
}

/// <summary>
/// Wraps one Bid2Etw_SQLOLEDB_1_Trace_TextA instance with a typed ModID and a raw msgStr.
/// </summary>
public class Bid2Etw_SQLOLEDB_1_Trace_TextA
{
    public ManagementObject ManagementObject {
        get;
        set;
    }
    public uint? ModID
    {
        get {
            // Null when ModID is unset or holds a type other than uint.
            return this.ManagementObject["ModID"] as uint?;
        }
        set {
            this.ManagementObject["ModID"] = value;
        }
    }
    public object msgStr
    {
        get {
            return this.ManagementObject["msgStr"];
        }
        set {
            // Any object is passed to the indexer without checks, and the value reaches the
            // computer only after Put.
            this.ManagementObject["msgStr"] = value;
        }
    }
	
    public Bid2Etw_SQLOLEDB_1_Trace_TextA(ManagementObject obj) {
        this.ManagementObject = obj;
    }
    
    /// <summary>
    /// Returns every matching Bid2Etw_SQLOLEDB_1_Trace_TextA instance, or an empty list when none
    /// match.
    /// </summary>
    public static System.Collections.Generic.IList<Bid2Etw_SQLOLEDB_1_Trace_TextA> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
        
        System.Collections.Generic.List<Bid2Etw_SQLOLEDB_1_Trace_TextA> collection = new System.Collections.Generic.List<Bid2Etw_SQLOLEDB_1_Trace_TextA>();
        
        ManagementScope scope = new ManagementScope(("\\\\" 
                        + (computerName + "\\Root\\WMI")));
        scope.Connect();
        string query = "select * from Bid2Etw_SQLOLEDB_1_Trace_TextA";
        if (!string.IsNullOrEmpty(filter)) {
            query = (query + (" where " + filter));
        }
        ObjectQuery objQuery = new ObjectQuery(query);
        ManagementObjectSearcher objSearcher = new ManagementObjectSearcher(scope, objQuery);
		// The value is in minutes, so the default of 20 gives twenty minutes for the search.
		objSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject obj in objSearcher.Get()) {
            collection.Add(new Bid2Etw_SQLOLEDB_1_Trace_TextA(obj));
        }
        return collection;
    }
}
}
