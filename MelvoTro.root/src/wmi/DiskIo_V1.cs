/*
 * Holds ten wrapper classes over kernel trace event classes in Root\WMI: a disk I/O class with
 * only Flags, a disk I/O class with offset and timing fields, four driver-call records, and four
 * user-mode scheduling records. Each class holds one ManagementObject and maps its properties by
 * name onto that object's indexer as nullable uint or ulong values. Each also offers a static
 * GetInstances that connects, builds a WQL select from its own class name plus an optional where
 * clause, and wraps each result. The classes share no state, and nothing is written back unless
 * the caller calls Put on the held object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi {
  /// <summary>
  /// DiskIo_V1 exposes only Flags. The public ManagementObject property still gives access to any
  /// other field by name through its indexer.
  /// </summary>
  public class DiskIo_V1 {
    public ManagementObject ManagementObject {get;set;}

    public uint? Flags {
      get => ManagementObject["Flags"] as uint?;
      set => ManagementObject["Flags"] = value;
    }

    /// <summary>
    /// The constructor stores the reference as given and checks nothing, so a null argument fails
    /// only at the first property access.
    /// </summary>
    public DiskIo_V1(ManagementObject obj) { ManagementObject = obj; }

    /// <summary>
    /// Every object the search returns is wrapped as DiskIo_V1 without checking its actual class
    /// name.
    /// </summary>
    public static IList<DiskIo_V1> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
      var list = new List<DiskIo_V1>();
      var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
      // Connect failures such as a bad machine name, denied access or a missing namespace surface
      // here as exceptions. No catch exists, so they reach the caller.
      scope.Connect();

      string query = "select * from DiskIo_V1";
      if (!string.IsNullOrEmpty(filter)) {
        query += $" where {filter}";
      }
   
      var objectQuery = new ObjectQuery(query);
      var searcher = new ManagementObjectSearcher(scope, objectQuery);
      // The unit is minutes, not seconds: passing 1 yields a one-minute limit on this search.
      searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

      foreach (ManagementObject obj in searcher.Get()) {
        list.Add(new DiskIo_V1(obj));
      }
      return list;
    }
  }

  /// <summary>
  /// V1_DriverMajorFunctionReturn carries Flags, Irp and UniqMatchId. The same three appear in
  /// V1_DriverCompleteRequestReturn, and Irp and UniqMatchId also appear in the two call-side
  /// classes. Each class reads them separately from its own object.
  /// </summary>
  public class V1_DriverMajorFunctionReturn {
    public ManagementObject ManagementObject {get;set;}

    public uint? Flags {
      get => ManagementObject["Flags"] as uint?;
      set => ManagementObject["Flags"] = value;
    }

    public uint? Irp {
      get => ManagementObject["Irp"] as uint?;
      set => ManagementObject["Irp"] = value;
    }

    public uint? UniqMatchId {
      get => ManagementObject["UniqMatchId"] as uint?;
      set => ManagementObject["UniqMatchId"] = value;
    }

    public V1_DriverMajorFunctionReturn(ManagementObject obj) { ManagementObject = obj; }

    /// <summary>
    /// Example: a filter of "UniqMatchId = 7" produces "select * from V1_DriverMajorFunctionReturn
    /// where UniqMatchId = 7".
    /// </summary>
    public static IList<V1_DriverMajorFunctionReturn> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
      var list = new List<V1_DriverMajorFunctionReturn>();
      var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
      scope.Connect();

      string query = "select * from V1_DriverMajorFunctionReturn";
      if (!string.IsNullOrEmpty(filter)) {
        // The filter is concatenated with no quoting or escaping. String literals inside it must
        // carry their own WQL quotes, and any extra clause in the text changes the query exactly
        // as written.
        query += $" where {filter}";
      }
   
      var objectQuery = new ObjectQuery(query);
      var searcher = new ManagementObjectSearcher(scope, objectQuery);
      searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

      foreach (ManagementObject obj in searcher.Get()) {
        list.Add(new V1_DriverMajorFunctionReturn(obj));
      }
      return list;
    }
  }

  /// <summary>
  /// V1_DriverCompleteRequest adds RoutineAddr to the Flags, Irp and UniqMatchId fields shared with
  /// the return-side classes.
  /// </summary>
  public class V1_DriverCompleteRequest {
    public ManagementObject ManagementObject {get;set;}

    public uint? Flags {
      get => ManagementObject["Flags"] as uint?;
      set => ManagementObject["Flags"] = value;
    }

    public uint? Irp {
      get => ManagementObject["Irp"] as uint?;
      set => ManagementObject["Irp"] = value;
    }

    /// <summary>
    /// RoutineAddr is read as uint, so a value boxed as a wider integer type comes back null
    /// through this getter rather than truncated.
    /// </summary>
    public uint? RoutineAddr {
      get => ManagementObject["RoutineAddr"] as uint?;
      set => ManagementObject["RoutineAddr"] = value;
    }

    public uint? UniqMatchId {
      get => ManagementObject["UniqMatchId"] as uint?;
      set => ManagementObject["UniqMatchId"] = value;
    }

    public V1_DriverCompleteRequest(ManagementObject obj) { ManagementObject = obj; }

    public static IList<V1_DriverCompleteRequest> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
      var list = new List<V1_DriverCompleteRequest>();
      var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
      scope.Connect();

      string query = "select * from V1_DriverCompleteRequest";
      if (!string.IsNullOrEmpty(filter)) {
        query += $" where {filter}";
      }
   
      var objectQuery = new ObjectQuery(query);
      var searcher = new ManagementObjectSearcher(scope, objectQuery);
      // The options object belongs to this searcher alone, so the timeout affects only this query
      // and no other class's searches.
      searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

      foreach (ManagementObject obj in searcher.Get()) {
        list.Add(new V1_DriverCompleteRequest(obj));
      }
      return list;
    }
  }

  /// <summary>
  /// V1_DriverCompleteRequestReturn has the same fields as V1_DriverMajorFunctionReturn; the two
  /// differ only in the class name their query selects from.
  /// </summary>
  public class V1_DriverCompleteRequestReturn {
    public ManagementObject ManagementObject {get;set;}

    public uint? Flags {
      get => ManagementObject["Flags"] as uint?;
      set => ManagementObject["Flags"] = value;
    }

    public uint? Irp {
      get => ManagementObject["Irp"] as uint?;
      set => ManagementObject["Irp"] = value;
    }

    public uint? UniqMatchId {
      get => ManagementObject["UniqMatchId"] as uint?;
      set => ManagementObject["UniqMatchId"] = value;
    }

    public V1_DriverCompleteRequestReturn(ManagementObject obj) { ManagementObject = obj; }

    public static IList<V1_DriverCompleteRequestReturn> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
      var list = new List<V1_DriverCompleteRequestReturn>();
      var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
      scope.Connect();

      string query = "select * from V1_DriverCompleteRequestReturn";
      if (!string.IsNullOrEmpty(filter)) {
        query += $" where {filter}";
      }
   
      var objectQuery = new ObjectQuery(query);
      var searcher = new ManagementObjectSearcher(scope, objectQuery);
      searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

      foreach (ManagementObject obj in searcher.Get()) {
        list.Add(new V1_DriverCompleteRequestReturn(obj));
      }
      return list;
    }
  }

  /// <summary>
  /// DiskIo_V1_TypeGroup1 mixes widths: ByteOffset and HighResResponseTime are ulong, while the
  /// other fields are uint. Each getter must use the matching type or it returns null.
  /// </summary>
  public class DiskIo_V1_TypeGroup1 {
    public ManagementObject ManagementObject {get;set;}

    public ulong? ByteOffset {
      get => ManagementObject["ByteOffset"] as ulong?;
      set => ManagementObject["ByteOffset"] = value;
    }

    public uint? DiskNumber {
      get => ManagementObject["DiskNumber"] as uint?;
      set => ManagementObject["DiskNumber"] = value;
    }

    public uint? FileObject {
      get => ManagementObject["FileObject"] as uint?;
      set => ManagementObject["FileObject"] = value;
    }

    public uint? Flags {
      get => ManagementObject["Flags"] as uint?;
      set => ManagementObject["Flags"] = value;
    }

    /// <summary>
    /// HighResResponseTime (ulong) and ResponseTime (uint) are separate WMI properties, and this
    /// class performs no conversion between them.
    /// </summary>
    public ulong? HighResResponseTime {
      get => ManagementObject["HighResResponseTime"] as ulong?;
      set => ManagementObject["HighResResponseTime"] = value;
    }

    public uint? IrpFlags {
      get => ManagementObject["IrpFlags"] as uint?;
      set => ManagementObject["IrpFlags"] = value;
    }

    public uint? ResponseTime {
      get => ManagementObject["ResponseTime"] as uint?;
      set => ManagementObject["ResponseTime"] = value;
    }

    public uint? TransferSize {
      get => ManagementObject["TransferSize"] as uint?;
      set => ManagementObject["TransferSize"] = value;
    }

    public DiskIo_V1_TypeGroup1(ManagementObject obj) { ManagementObject = obj; }

    public static IList<DiskIo_V1_TypeGroup1> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
      var list = new List<DiskIo_V1_TypeGroup1>();
      var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
      scope.Connect();

      // Example: a filter of "DiskNumber = 0 and TransferSize > 4096" produces "select * from
      // DiskIo_V1_TypeGroup1 where DiskNumber = 0 and TransferSize > 4096".
      string query = "select * from DiskIo_V1_TypeGroup1";
      if (!string.IsNullOrEmpty(filter)) {
        query += $" where {filter}";
      }
   
      var objectQuery = new ObjectQuery(query);
      var searcher = new ManagementObjectSearcher(scope, objectQuery);
      searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

      foreach (ManagementObject obj in searcher.Get()) {
        list.Add(new DiskIo_V1_TypeGroup1(obj));
      }
      return list;
    }
  }

  /// <summary>
  /// V1_DriverMajorFunctionCall has the widest field set of the driver classes: FileObject,
  /// MajorFunction, MinorFunction and RoutineAddr, in addition to Flags, Irp and UniqMatchId.
  /// </summary>
  public class V1_DriverMajorFunctionCall {
    public ManagementObject ManagementObject {get;set;}

    public uint? FileObject {
      get => ManagementObject["FileObject"] as uint?;
      set => ManagementObject["FileObject"] = value;
    }

    public uint? Flags {
      get => ManagementObject["Flags"] as uint?;
      set => ManagementObject["Flags"] = value;
    }

    public uint? Irp {
      get => ManagementObject["Irp"] as uint?;
      set => ManagementObject["Irp"] = value;
    }

    /// <summary>
    /// MajorFunction and MinorFunction are returned as raw uint values; nothing here maps them to
    /// names.
    /// </summary>
    public uint? MajorFunction {
      get => ManagementObject["MajorFunction"] as uint?;
      set => ManagementObject["MajorFunction"] = value;
    }

    public uint? MinorFunction {
      get => ManagementObject["MinorFunction"] as uint?;
      set => ManagementObject["MinorFunction"] = value;
    }

    public uint? RoutineAddr {
      get => ManagementObject["RoutineAddr"] as uint?;
      set => ManagementObject["RoutineAddr"] = value;
    }

    public uint? UniqMatchId {
      get => ManagementObject["UniqMatchId"] as uint?;
      set => ManagementObject["UniqMatchId"] = value;
    }

    public V1_DriverMajorFunctionCall(ManagementObject obj) { ManagementObject = obj; }

    public static IList<V1_DriverMajorFunctionCall> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
      var list = new List<V1_DriverMajorFunctionCall>();
      var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
      scope.Connect();

      string query = "select * from V1_DriverMajorFunctionCall";
      if (!string.IsNullOrEmpty(filter)) {
        query += $" where {filter}";
      }
   
      var objectQuery = new ObjectQuery(query);
      var searcher = new ManagementObjectSearcher(scope, objectQuery);
      searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

      // The list follows the order in which the collection enumerates results. The method imposes
      // no sorting, so callers needing an order must sort themselves.
      foreach (ManagementObject obj in searcher.Get()) {
        list.Add(new V1_DriverMajorFunctionCall(obj));
      }
      return list;
    }
  }

  /// <summary>
  /// UmsEvent exposes only Flags, like DiskIo_V1, and is queried and wrapped the same way.
  /// </summary>
  public class UmsEvent {
    public ManagementObject ManagementObject {get;set;}

    public uint? Flags {
      get => ManagementObject["Flags"] as uint?;
      set => ManagementObject["Flags"] = value;
    }

    public UmsEvent(ManagementObject obj) { ManagementObject = obj; }

    public static IList<UmsEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
      var list = new List<UmsEvent>();
      var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
      scope.Connect();

      string query = "select * from UmsEvent";
      if (!string.IsNullOrEmpty(filter)) {
        query += $" where {filter}";
      }
   
      var objectQuery = new ObjectQuery(query);
      var searcher = new ManagementObjectSearcher(scope, objectQuery);
      searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

      foreach (ManagementObject obj in searcher.Get()) {
        list.Add(new UmsEvent(obj));
      }
      return list;
    }
  }

  /// <summary>
  /// UmsContextSwitch exposes its counters as separate uint properties. The class derives nothing
  /// from them, such as totals or differences.
  /// </summary>
  public class UmsContextSwitch {
    public ManagementObject ManagementObject {get;set;}

    public uint? Flags {
      get => ManagementObject["Flags"] as uint?;
      set => ManagementObject["Flags"] = value;
    }

    public uint? KernelYieldCount {
      get => ManagementObject["KernelYieldCount"] as uint?;
      set => ManagementObject["KernelYieldCount"] = value;
    }

    public uint? MixedYieldCount {
      get => ManagementObject["MixedYieldCount"] as uint?;
      set => ManagementObject["MixedYieldCount"] = value;
    }

    public uint? ScheduledThreadId {
      get => ManagementObject["ScheduledThreadId"] as uint?;
      set => ManagementObject["ScheduledThreadId"] = value;
    }

    public uint? SwitchCount {
      get => ManagementObject["SwitchCount"] as uint?;
      set => ManagementObject["SwitchCount"] = value;
    }

    public uint? YieldCount {
      get => ManagementObject["YieldCount"] as uint?;
      set => ManagementObject["YieldCount"] = value;
    }

    public UmsContextSwitch(ManagementObject obj) { ManagementObject = obj; }

    /// <summary>
    /// A search that matches nothing still completes normally and returns an empty list. Only
    /// connection or query errors throw.
    /// </summary>
    public static IList<UmsContextSwitch> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
      var list = new List<UmsContextSwitch>();
      var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
      scope.Connect();

      string query = "select * from UmsContextSwitch";
      if (!string.IsNullOrEmpty(filter)) {
        query += $" where {filter}";
      }
   
      var objectQuery = new ObjectQuery(query);
      var searcher = new ManagementObjectSearcher(scope, objectQuery);
      searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

      foreach (ManagementObject obj in searcher.Get()) {
        list.Add(new UmsContextSwitch(obj));
      }
      // The list is filled completely before it is returned, so results are not streamed to the
      // caller.
      return list;
    }
  }

  /// <summary>
  /// UmsDirectedSwitchEnd and UmsScheduledPark both carry ProcessId and ScheduledThreadId. The
  /// former adds PrimaryThreadId and SwitchFlags, and the latter adds ParkFlags.
  /// </summary>
  public class UmsDirectedSwitchEnd {
    public ManagementObject ManagementObject {get;set;}

    public uint? Flags {
      get => ManagementObject["Flags"] as uint?;
      set => ManagementObject["Flags"] = value;
    }

    public uint? PrimaryThreadId {
      get => ManagementObject["PrimaryThreadId"] as uint?;
      set => ManagementObject["PrimaryThreadId"] = value;
    }

    public uint? ProcessId {
      get => ManagementObject["ProcessId"] as uint?;
      set => ManagementObject["ProcessId"] = value;
    }

    public uint? ScheduledThreadId {
      get => ManagementObject["ScheduledThreadId"] as uint?;
      set => ManagementObject["ScheduledThreadId"] = value;
    }

    /// <summary>
    /// SwitchFlags is a separate property from Flags. Both are raw uint values with no decoding
    /// here.
    /// </summary>
    public uint? SwitchFlags {
      get => ManagementObject["SwitchFlags"] as uint?;
      set => ManagementObject["SwitchFlags"] = value;
    }

    public UmsDirectedSwitchEnd(ManagementObject obj) { ManagementObject = obj; }

    public static IList<UmsDirectedSwitchEnd> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
      var list = new List<UmsDirectedSwitchEnd>();
      var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
      scope.Connect();

      string query = "select * from UmsDirectedSwitchEnd";
      if (!string.IsNullOrEmpty(filter)) {
        query += $" where {filter}";
      }
   
      var objectQuery = new ObjectQuery(query);
      var searcher = new ManagementObjectSearcher(scope, objectQuery);
      searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

      foreach (ManagementObject obj in searcher.Get()) {
        list.Add(new UmsDirectedSwitchEnd(obj));
      }
      return list;
    }
  }

  public class UmsScheduledPark {
    public ManagementObject ManagementObject {get;set;}

    public uint? Flags {
      get => ManagementObject["Flags"] as uint?;
      set => ManagementObject["Flags"] = value;
    }

    /// <summary>
    /// ParkFlags, like SwitchFlags, is passed through unchanged as uint and is independent of
    /// Flags.
    /// </summary>
    public uint? ParkFlags {
      get => ManagementObject["ParkFlags"] as uint?;
      set => ManagementObject["ParkFlags"] = value;
    }

    public uint? ProcessId {
      get => ManagementObject["ProcessId"] as uint?;
      set => ManagementObject["ProcessId"] = value;
    }

    public uint? ScheduledThreadId {
      get => ManagementObject["ScheduledThreadId"] as uint?;
      set => ManagementObject["ScheduledThreadId"] = value;
    }

    public UmsScheduledPark(ManagementObject obj) { ManagementObject = obj; }

    public static IList<UmsScheduledPark> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
      var list = new List<UmsScheduledPark>();
      var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
      scope.Connect();

      string query = "select * from UmsScheduledPark";
      if (!string.IsNullOrEmpty(filter)) {
        query += $" where {filter}";
      }
   
      var objectQuery = new ObjectQuery(query);
      var searcher = new ManagementObjectSearcher(scope, objectQuery);
      searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

      // Each wrapper holds the ManagementObject the searcher produced, so setting a property on it
      // changes that same object.
      foreach (ManagementObject obj in searcher.Get()) {
        list.Add(new UmsScheduledPark(obj));
      }
      return list;
    }
  }
}
