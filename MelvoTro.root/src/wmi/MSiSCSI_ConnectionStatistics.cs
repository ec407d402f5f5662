/*
 * Maps the WMI class MSiSCSI_ConnectionStatistics in Root\WMI onto typed nullable C# properties:
 * byte and PDU counters, identifiers such as CID and USID, and Frequency_ and Timestamp_ pairs in
 * three forms. GetInstances connects to the chosen machine, runs select * with an optional where
 * clause and wraps each returned object. Every property reads and writes the held ManagementObject
 * by name, so nothing is cached in the wrapper.
 */
using System;
using System.Management;
using System.Collections.Generic;
using MelvoTro;
namespace MelvoTro.root.wmi
{
    public class MSiSCSI_ConnectionStatistics
    {
        public System.Management.ManagementObject ManagementObject {get; set;}

        // Active (bool)
        public bool? Active
        {
            // as bool? gives null when Active has no value, so callers can tell unknown apart from
            // false.
            get {  return ManagementObject["Active"] as bool?; }
            set {  ManagementObject["Active"] = value; }
        }

        // BytesReceived (ulong)
        public ulong? BytesReceived
        {
            // as ulong? needs a boxed ulong; a value boxed as another integer type yields null,
            // not a conversion.
            get {  return ManagementObject["BytesReceived"] as ulong?; }
            set {  ManagementObject["BytesReceived"] = value; }
        }

        // BytesSent (ulong)
        public ulong? BytesSent
        {
            get {  return ManagementObject["BytesSent"] as ulong?; }
            set {  ManagementObject["BytesSent"] = value; }
        }

        // Caption (string)
        public string Caption
        {
            get {  return ManagementObject["Caption"] as string; }
            set {  ManagementObject["Caption"] = value; }
        }

        // CID (uint)
        public uint? CID
        {
            // CID is cast to uint?, unlike the ulong counters around it, so it follows the same
            // null rule for uint.
            get {  return ManagementObject["CID"] as uint?; }
            set {  ManagementObject["CID"] = value; }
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
            // Setting any of these values writes only to the local object; the class never calls
            // Put.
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

        // iSCSIName (string)
        public string iSCSIName
        {
            // Property names are passed exactly as written, including the lowercase start of
            // iSCSIName.
            get {  return ManagementObject["iSCSIName"] as string; }
            set {  ManagementObject["iSCSIName"] = value; }
        }

        // Name (string)
        public string Name
        {
            get {  return ManagementObject["Name"] as string; }
            set {  ManagementObject["Name"] = value; }
        }

        // PDUCommandsSent (ulong)
        public ulong? PDUCommandsSent
        {
            get {  return ManagementObject["PDUCommandsSent"] as ulong?; }
            set {  ManagementObject["PDUCommandsSent"] = value; }
        }

        // PDUResponsesReceived (ulong)
        public ulong? PDUResponsesReceived
        {
            get {  return ManagementObject["PDUResponsesReceived"] as ulong?; }
            set {  ManagementObject["PDUResponsesReceived"] = value; }
        }

        // Timestamp_Object (ulong)
        public ulong? Timestamp_Object
        {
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
            // Timestamp_Sys100NS uses the same ulong? cast as the other Timestamp_ and Frequency_
            // values, so each can be null on its own.
            get {  return ManagementObject["Timestamp_Sys100NS"] as ulong?; }
            set {  ManagementObject["Timestamp_Sys100NS"] = value; }
        }

        // UniqueAdapterId (ulong)
        public ulong? UniqueAdapterId
        {
            get {  return ManagementObject["UniqueAdapterId"] as ulong?; }
            set {  ManagementObject["UniqueAdapterId"] = value; }
        }

        // USID (ulong)
        public ulong? USID
        {
            get {  return ManagementObject["USID"] as ulong?; }
            set {  ManagementObject["USID"] = value; }
        }

        // constructor
        public MSiSCSI_ConnectionStatistics(System.Management.ManagementObject obj)
        {
            // The constructor stores obj without checking it, so a null obj shows up later as a
            // NullReferenceException on the first property access.
            ManagementObject = obj;
        }

        // get instances
        public static IList<MSiSCSI_ConnectionStatistics> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) 
        {
            var list = new List<MSiSCSI_ConnectionStatistics>();
            ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // A failed connection throws here, before the query runs, and the exception reaches
            // the caller.
            scope.Connect();

            string wql = @"select * from MSiSCSI_ConnectionStatistics";
            if (!string.IsNullOrEmpty(filter))
            {
                // filter is appended as given, e.g. Active = TRUE gives select * from
                // MSiSCSI_ConnectionStatistics where Active = TRUE.
                wql += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(wql);
            var searcher = new System.Management.ManagementObjectSearcher(scope, query);
            // The value is in minutes, not seconds, so the default 20 allows the query 20 minutes.
            searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
            ManagementObjectCollection collection = searcher.Get();

            foreach (ManagementObject item in collection)
            {
                // Each wrapper holds a reference to the collection item itself, so no copy is
                // made.
                list.Add(new MSiSCSI_ConnectionStatistics(item));
            }
            // An empty result gives an empty list rather than null.
            return list;
        }

    }

}
