/*
 * Maps the WMI class MSiSCSI_InitiatorInstanceStatistics in Root\WMI onto typed nullable
 * properties: four Session count values as uint, the Frequency_, Timestamp_ and UniqueAdapterId
 * values as ulong, Active as bool and the name and caption fields as strings. GetInstances
 * connects to the target machine, queries the class with an optional where clause and wraps each
 * returned ManagementObject. The properties then read and write that object by property name.
 */
using System;
using System.Management;
using System.Collections.Generic;
using MelvoTro;
namespace MelvoTro.root.wmi
{
    public class MSiSCSI_InitiatorInstanceStatistics
    {
        public System.Management.ManagementObject ManagementObject {get; set;}

        // Active (bool)
        public bool? Active
        {
            // Null from as bool? means Active is unset or not a boolean, which is distinct from
            // false.
            get {  return ManagementObject["Active"] as bool?; }
            set {  ManagementObject["Active"] = value; }
        }

        // Caption (string)
        public string Caption
        {
            get {  return ManagementObject["Caption"] as string; }
            set {  ManagementObject["Caption"] = value; }
        }

        // Description (string)
        public string Description
        {
            get {  return ManagementObject["Description"] as string; }
            set {  ManagementObject["Description"] = value; }
        }

        // Frequency_Object (ulong)
        public ulong? Frequency_Object
        {
            get {  return ManagementObject["Frequency_Object"] as ulong?; }
            set {  ManagementObject["Frequency_Object"] = value; }
        }

        // Frequency_PerfTime (ulong)
        public ulong? Frequency_PerfTime
        {
            get {  return ManagementObject["Frequency_PerfTime"] as ulong?; }
            set {  ManagementObject["Frequency_PerfTime"] = value; }
        }

        // Frequency_Sys100NS (ulong)
        public ulong? Frequency_Sys100NS
        {
            get {  return ManagementObject["Frequency_Sys100NS"] as ulong?; }
            set {  ManagementObject["Frequency_Sys100NS"] = value; }
        }

        // InstanceName (string)
        public string InstanceName
        {
            get {  return ManagementObject["InstanceName"] as string; }
            set {  ManagementObject["InstanceName"] = value; }
        }

        // Name (string)
        public string Name
        {
            get {  return ManagementObject["Name"] as string; }
            set {  ManagementObject["Name"] = value; }
        }

        // SessionConnectionTimeoutErrorCount (uint)
        public uint? SessionConnectionTimeoutErrorCount
        {
            // The Session counters are cast to uint?; a value boxed as a wider integer type would
            // come back null.
            get {  return ManagementObject["SessionConnectionTimeoutErrorCount"] as uint?; }
            // The setter boxes the nullable, so assigning null stores a null property value on the
            // local object.
            set {  ManagementObject["SessionConnectionTimeoutErrorCount"] = value; }
        }

        // SessionDigestErrorCount (uint)
        public uint? SessionDigestErrorCount
        {
            get {  return ManagementObject["SessionDigestErrorCount"] as uint?; }
            set {  ManagementObject["SessionDigestErrorCount"] = value; }
        }

        // SessionFailureCount (uint)
        public uint? SessionFailureCount
        {
            get {  return ManagementObject["SessionFailureCount"] as uint?; }
            set {  ManagementObject["SessionFailureCount"] = value; }
        }

        // SessionFormatErrorCount (uint)
        public uint? SessionFormatErrorCount
        {
            get {  return ManagementObject["SessionFormatErrorCount"] as uint?; }
            set {  ManagementObject["SessionFormatErrorCount"] = value; }
        }

        // Timestamp_Object (ulong)
        public ulong? Timestamp_Object
        {
            // The three Timestamp_ values use the same ulong? cast, so each may be null
            // independently.
            get {  return ManagementObject["Timestamp_Object"] as ulong?; }
            set {  ManagementObject["Timestamp_Object"] = value; }
        }

        // Timestamp_PerfTime (ulong)
        public ulong? Timestamp_PerfTime
        {
            get {  return ManagementObject["Timestamp_PerfTime"] as ulong?; }
            set {  ManagementObject["Timestamp_PerfTime"] = value; }
        }

        // Timestamp_Sys100NS (ulong)
        public ulong? Timestamp_Sys100NS
        {
            get {  return ManagementObject["Timestamp_Sys100NS"] as ulong?; }
            set {  ManagementObject["Timestamp_Sys100NS"] = value; }
        }

        // UniqueAdapterId (ulong)
        public ulong? UniqueAdapterId
        {
            // UniqueAdapterId is cast to ulong?, unlike the uint Session counters.
            get {  return ManagementObject["UniqueAdapterId"] as ulong?; }
            set {  ManagementObject["UniqueAdapterId"] = value; }
        }

        // constructor
        public MSiSCSI_InitiatorInstanceStatistics(System.Management.ManagementObject obj)
        {
            // There is no validation: a null obj is accepted and fails only on first property use.
            ManagementObject = obj;
        }

        // get instances
        public static IList<MSiSCSI_InitiatorInstanceStatistics> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) 
        {
            var list = new List<MSiSCSI_InitiatorInstanceStatistics>();
            // With computerName srv01 the scope path is \\srv01\Root\WMI; the default "." targets
            // the local machine.
            ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect runs before the query is built, so a wrong host or namespace throws here.
            scope.Connect();

            string wql = @"select * from MSiSCSI_InitiatorInstanceStatistics";
            if (!string.IsNullOrEmpty(filter))
            {
                // For example, SessionFailureCount > 0 keeps only instances whose
                // SessionFailureCount is above zero.
                wql += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(wql);
            var searcher = new System.Management.ManagementObjectSearcher(scope, query);
            // The TimeSpan takes connectTimeout as minutes; it limits the query, not the Connect
            // call.
            searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
            ManagementObjectCollection collection = searcher.Get();

            // An empty collection skips the loop and an empty list is returned.
            foreach (ManagementObject item in collection)
            {
                list.Add(new MSiSCSI_InitiatorInstanceStatistics(item));
            }
            return list;
        }

    }

}
