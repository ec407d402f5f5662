/*
 * Wraps one instance of the StackWalk_Event class from the Root\WMI namespace so its fields can be
 * read and written as typed nullable values. Each property forwards straight to the wrapped
 * ManagementObject's indexer by property name. The wrapper keeps no copy of its own, so every read
 * sees the object's current value. The static GetInstances connects to the namespace, runs a WQL
 * select over the class with an optional where clause, and wraps every returned object in the
 * order the search yields it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi {
  /// <summary>
  /// Every property reads through ManagementObject, so it must be set before any field is touched.
  /// If it is null, each getter and setter throws NullReferenceException.
  /// </summary>
  public class StackWalk_Event {
    public ManagementObject ManagementObject {get;set;}

    /// <summary>
    /// The as cast gives null both when the property holds no value and when its boxed value is not
    /// exactly a ulong, so a null here does not tell those two cases apart.
    /// </summary>
    public ulong? EventTimeStamp {
      get => ManagementObject["EventTimeStamp"] as ulong?;
      // Assigning changes only the in-memory ManagementObject; this class never calls Put, so
      // these setters write nothing back to the machine.
      set => ManagementObject["EventTimeStamp"] = value;
    }

    public uint? Flags {
      get => ManagementObject["Flags"] as uint?;
      set => ManagementObject["Flags"] = value;
    }

    /// <summary>
    /// Stack1 through Stack32 are 32 separate uint properties declared in string order (Stack1,
    /// Stack10 … Stack19, Stack2, Stack20 …) rather than numeric order. Each maps to the WMI
    /// property of the identical name.
    /// </summary>
    public uint? Stack1 {
      get => ManagementObject["Stack1"] as uint?;
      set => ManagementObject["Stack1"] = value;
    }

    public uint? Stack10 {
      get => ManagementObject["Stack10"] as uint?;
      set => ManagementObject["Stack10"] = value;
    }

    public uint? Stack11 {
      get => ManagementObject["Stack11"] as uint?;
      set => ManagementObject["Stack11"] = value;
    }

    public uint? Stack12 {
      get => ManagementObject["Stack12"] as uint?;
      set => ManagementObject["Stack12"] = value;
    }

    public uint? Stack13 {
      get => ManagementObject["Stack13"] as uint?;
      set => ManagementObject["Stack13"] = value;
    }

    public uint? Stack14 {
      get => ManagementObject["Stack14"] as uint?;
      set => ManagementObject["Stack14"] = value;
    }

    public uint? Stack15 {
      get => ManagementObject["Stack15"] as uint?;
      set => ManagementObject["Stack15"] = value;
    }

    public uint? Stack16 {
      get => ManagementObject["Stack16"] as uint?;
      set => ManagementObject["Stack16"] = value;
    }

    public uint? Stack17 {
      get => ManagementObject["Stack17"] as uint?;
      set => ManagementObject["Stack17"] = value;
    }

    public uint? Stack18 {
      get => ManagementObject["Stack18"] as uint?;
      set => ManagementObject["Stack18"] = value;
    }

    public uint? Stack19 {
      get => ManagementObject["Stack19"] as uint?;
      set => ManagementObject["Stack19"] = value;
    }

    public uint? Stack2 {
      get => ManagementObject["Stack2"] as uint?;
      set => ManagementObject["Stack2"] = value;
    }

    public uint? Stack20 {
      get => ManagementObject["Stack20"] as uint?;
      set => ManagementObject["Stack20"] = value;
    }

    public uint? Stack21 {
      get => ManagementObject["Stack21"] as uint?;
      set => ManagementObject["Stack21"] = value;
    }

    public uint? Stack22 {
      get => ManagementObject["Stack22"] as uint?;
      set => ManagementObject["Stack22"] = value;
    }

    public uint? Stack23 {
      get => ManagementObject["Stack23"] as uint?;
      set => ManagementObject["Stack23"] = value;
    }

    public uint? Stack24 {
      get => ManagementObject["Stack24"] as uint?;
      set => ManagementObject["Stack24"] = value;
    }

    public uint? Stack25 {
      get => ManagementObject["Stack25"] as uint?;
      set => ManagementObject["Stack25"] = value;
    }

    public uint? Stack26 {
      get => ManagementObject["Stack26"] as uint?;
      set => ManagementObject["Stack26"] = value;
    }

    public uint? Stack27 {
      get => ManagementObject["Stack27"] as uint?;
      set => ManagementObject["Stack27"] = value;
    }

    public uint? Stack28 {
      get => ManagementObject["Stack28"] as uint?;
      set => ManagementObject["Stack28"] = value;
    }

    public uint? Stack29 {
      get => ManagementObject["Stack29"] as uint?;
      set => ManagementObject["Stack29"] = value;
    }

    public uint? Stack3 {
      get => ManagementObject["Stack3"] as uint?;
      set => ManagementObject["Stack3"] = value;
    }

    public uint? Stack30 {
      get => ManagementObject["Stack30"] as uint?;
      set => ManagementObject["Stack30"] = value;
    }

    public uint? Stack31 {
      get => ManagementObject["Stack31"] as uint?;
      set => ManagementObject["Stack31"] = value;
    }

    public uint? Stack32 {
      get => ManagementObject["Stack32"] as uint?;
      set => ManagementObject["Stack32"] = value;
    }

    public uint? Stack4 {
      get => ManagementObject["Stack4"] as uint?;
      set => ManagementObject["Stack4"] = value;
    }

    public uint? Stack5 {
      get => ManagementObject["Stack5"] as uint?;
      set => ManagementObject["Stack5"] = value;
    }

    public uint? Stack6 {
      get => ManagementObject["Stack6"] as uint?;
      set => ManagementObject["Stack6"] = value;
    }

    public uint? Stack7 {
      get => ManagementObject["Stack7"] as uint?;
      set => ManagementObject["Stack7"] = value;
    }

    public uint? Stack8 {
      get => ManagementObject["Stack8"] as uint?;
      set => ManagementObject["Stack8"] = value;
    }

    public uint? Stack9 {
      get => ManagementObject["Stack9"] as uint?;
      set => ManagementObject["Stack9"] = value;
    }

    public uint? StackProcess {
      get => ManagementObject["StackProcess"] as uint?;
      set => ManagementObject["StackProcess"] = value;
    }

    public uint? StackThread {
      get => ManagementObject["StackThread"] as uint?;
      set => ManagementObject["StackThread"] = value;
    }

    public StackWalk_Event(ManagementObject obj) { ManagementObject = obj; }

    /// <summary>
    /// Opens a new scope and connection on every call, so no connection state is kept between
    /// calls. Example: GetInstances("HOST", "StackThread = 4") connects to \\HOST\Root\WMI and runs
    /// "select * from StackWalk_Event where StackThread = 4".
    /// </summary>
    public static IList<StackWalk_Event> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
      var list = new List<StackWalk_Event>();
      var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
      // Connect runs before the query, so an unreachable machine or a missing namespace throws
      // here rather than during enumeration.
      scope.Connect();

      string query = "select * from StackWalk_Event";
      // A null or empty filter adds no where clause and selects every instance. Any other text is
      // appended verbatim, so it must be valid WQL using the class's property names.
      if (!string.IsNullOrEmpty(filter)) {
        query += $" where {filter}";
      }
   
      var objectQuery = new ObjectQuery(query);
      var searcher = new ManagementObjectSearcher(scope, objectQuery);
      // TimeSpan(0, connectTimeout, 0) takes hours, minutes and seconds, so the value counts
      // minutes: the default 20 gives a 20-minute timeout. It is set on the search options, not on
      // the earlier Connect call.
      searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

      // Each result is wrapped without copying, so the wrappers share the ManagementObjects the
      // searcher produced. No matches gives an empty list, never null.
      foreach (ManagementObject obj in searcher.Get()) {
        list.Add(new StackWalk_Event(obj));
      }
      return list;
    }
  }
}
