/*
 * Wraps one WMI performance record for a Hyper-V virtual switch processor and lists such records
 * via GetInstances. That method connects to root\cimv2, optionally adds a WQL condition, and wraps
 * each result. Each property is a typed view of one named value on the wrapped ManagementObject.
 */
namespace MelvoTro.root.cimv2 {

  public class Win32_PerfFormattedData_NvspSwitchProcStats_HyperVVirtualSwitchProcessor {

    /// <summary>
    /// The sole state of the wrapper; it must be non-null before any property is touched, or a
    /// NullReferenceException follows.
    /// </summary>
    public System.Management.ManagementObject ManagementObject { get; set; }
    
    public string Caption {
      get { return ManagementObject["Caption"] as string; }
      set { ManagementObject["Caption"] = value; }
    }

    public string Description {
      get { return ManagementObject["Description"] as string; }
      set { ManagementObject["Description"] = value; }
    }

    public ulong? Frequency_Object {
      get { return ManagementObject["Frequency_Object"] as ulong?; }
      set { ManagementObject["Frequency_Object"] = value; }
    }

    public ulong? Frequency_PerfTime {
      get { return ManagementObject["Frequency_PerfTime"] as ulong?; }
      set { ManagementObject["Frequency_PerfTime"] = value; }
    }

    public ulong? Frequency_Sys100NS {
      get { return ManagementObject["Frequency_Sys100NS"] as ulong?; }
      set { ManagementObject["Frequency_Sys100NS"] = value; }
    }

    public string Name {
      get { return ManagementObject["Name"] as string; }
      set { ManagementObject["Name"] = value; }
    }

    public ulong? NumberofTransmitCompletesPersec {
      // A value not boxed as ulong, or an absent one, reads as null through "as ulong?".
      get { return ManagementObject["NumberofTransmitCompletesPersec"] as ulong?; }
      // The setter only alters the local object; nothing here calls Put to send it back to WMI.
      set { ManagementObject["NumberofTransmitCompletesPersec"] = value; }
    }

    public ulong? NumberofVMQs {
      get { return ManagementObject["NumberofVMQs"] as ulong?; }
      set { ManagementObject["NumberofVMQs"] = value; }
    }

    public ulong? PacketsfromExternalPersec {
      get { return ManagementObject["PacketsfromExternalPersec"] as ulong?; }
      set { ManagementObject["PacketsfromExternalPersec"] = value; }
    }

    public ulong? PacketsfromInternalPersec {
      get { return ManagementObject["PacketsfromInternalPersec"] as ulong?; }
      set { ManagementObject["PacketsfromInternalPersec"] = value; }
    }

    public ulong? Timestamp_Object {
      get { return ManagementObject["Timestamp_Object"] as ulong?; }
      set { ManagementObject["Timestamp_Object"] = value; }
    }

    public ulong? Timestamp_PerfTime {
      get { return ManagementObject["Timestamp_PerfTime"] as ulong?; }
      set { ManagementObject["Timestamp_PerfTime"] = value; }
    }

    public ulong? Timestamp_Sys100NS {
      get { return ManagementObject["Timestamp_Sys100NS"] as ulong?; }
      set { ManagementObject["Timestamp_Sys100NS"] = value; }
    }

    public Win32_PerfFormattedData_NvspSwitchProcStats_HyperVVirtualSwitchProcessor(System.Management.ManagementObject obj) {
      // No null check is done here; a null object fails on first property use.
      ManagementObject = obj;

    }

    /// <summary>
    /// Get instances of the WMI class.
    /// </summary>
    /// <returns>A collection of WMI objects.</returns>
    public static System.Collections.Generic.IList<Win32_PerfFormattedData_NvspSwitchProcStats_HyperVVirtualSwitchProcessor> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
      var enumList = new System.Collections.Generic.List<Win32_PerfFormattedData_NvspSwitchProcStats_HyperVVirtualSwitchProcessor>();
      // The default "." targets the local machine; another name becomes the host in
      // \\name\root\cimv2.
      var connection = new System.Management.ManagementScope("\\\\" + computerName + "\\root\\cimv2");
      connection.Connect();
      var query = "select * from Win32_PerfFormattedData_NvspSwitchProcStats_HyperVVirtualSwitchProcessor";
      // Empty or null filter means all instances; non-empty text follows " where " verbatim.
      if (!string.IsNullOrEmpty(filter)) {
        query += " where " + filter;
      }
      var objectQuery = new System.Management.ObjectQuery(query);
      using (var enumerator = new System.Management.ManagementObjectSearcher(connection, objectQuery)) {
        // The value counts minutes, e.g. 20 gives TimeSpan(0, 20, 0), and applies to the search
        // rather than the Connect call above.
        enumerator.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
        using (var results = enumerator.Get()) {
          foreach (System.Management.ManagementObject instance in results) {
            enumList.Add(new Win32_PerfFormattedData_NvspSwitchProcStats_HyperVVirtualSwitchProcessor(instance));
          }
        }
      }

      // An empty list, not null, when nothing matches.
      return enumList;
    }

  }

}
