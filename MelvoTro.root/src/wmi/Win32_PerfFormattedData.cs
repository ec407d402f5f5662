/*
 * Queries the class Win32_PerfFormattedData in the Root\WMI namespace of a chosen machine and
 * wraps each result. Caption, Description and Name are exposed as strings, and the three
 * Frequency_ and three Timestamp_ values as nullable ulongs. The properties read and write the
 * held ManagementObject by name, so a property with no value reads as null.
 */
using System;
using System.Management;
using System.Collections.Generic;
using MelvoTro;
namespace MelvoTro.root.wmi
{
    public class Win32_PerfFormattedData
    {
        public System.Management.ManagementObject ManagementObject {get; set;}

        // Caption (string)
        public string Caption
        {
            // as string gives null for an unset value or for one of another type.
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
            // as ulong? needs an exact boxed ulong; values of other numeric types read as null.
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

        // Name (string)
        public string Name
        {
            get {  return ManagementObject["Name"] as string; }
            set {  ManagementObject["Name"] = value; }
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
            get {  return ManagementObject["Timestamp_Sys100NS"] as ulong?; }
            // The setter writes into the local object only; the class makes no Put call to save
            // it.
            set {  ManagementObject["Timestamp_Sys100NS"] = value; }
        }

        // constructor
        public Win32_PerfFormattedData(System.Management.ManagementObject obj)
        {
            // There is no null check; a null obj makes the first property access throw
            // NullReferenceException.
            ManagementObject = obj;
        }

        // get instances
        public static IList<Win32_PerfFormattedData> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) 
        {
            var list = new List<Win32_PerfFormattedData>();
            // The namespace is fixed at Root\WMI and only computerName varies, e.g. srv01 gives
            // \\srv01\Root\WMI.
            ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string wql = @"select * from Win32_PerfFormattedData";
            if (!string.IsNullOrEmpty(filter))
            {
                // filter is the bare condition that follows where, appended as given.
                wql += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(wql);
            var searcher = new System.Management.ManagementObjectSearcher(scope, query);
            // connectTimeout is read as minutes and bounds the query, not the Connect call.
            searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
            ManagementObjectCollection collection = searcher.Get();

            foreach (ManagementObject item in collection)
            {
                list.Add(new Win32_PerfFormattedData(item));
            }
            // Returns an empty list when the query finds no instances.
            return list;
        }

    }

}
