/*
 * Wraps DedupTracingEventClass_DedupTracingEventTypeClass objects from Root\WMI and maps eight of
 * their properties, five strings and three uints, onto typed C# properties. GetInstances connects
 * to the given machine, runs a select with an optional where clause and wraps each returned
 * object. Every getter and setter goes straight to the held ManagementObject by property name, so
 * nothing is cached and a read reflects that object's current value.
 */
using System;
using System.Management;
using System.Collections.Generic;
using MelvoTro;
namespace MelvoTro.root.wmi
{
    public class DedupTracingEventClass_DedupTracingEventTypeClass
    {
        public System.Management.ManagementObject ManagementObject {get; set;}

        // FunctionName (string)
        public string FunctionName
        {
            // as string yields null both when the property has no value and when it holds a
            // non-string value.
            get {  return ManagementObject["FunctionName"] as string; }
            set {  ManagementObject["FunctionName"] = value; }
        }

        // Indent (uint)
        public uint? Indent
        {
            // as uint? succeeds only for a boxed uint; any other numeric type gives null rather
            // than a converted value.
            get {  return ManagementObject["Indent"] as uint?; }
            set {  ManagementObject["Indent"] = value; }
        }

        // LineNumber (uint)
        public uint? LineNumber
        {
            get {  return ManagementObject["LineNumber"] as uint?; }
            set {  ManagementObject["LineNumber"] = value; }
        }

        // MessageDescription (string)
        public string MessageDescription
        {
            get {  return ManagementObject["MessageDescription"] as string; }
            set {  ManagementObject["MessageDescription"] = value; }
        }

        // ModuleIndex (uint)
        public uint? ModuleIndex
        {
            get {  return ManagementObject["ModuleIndex"] as uint?; }
            set {  ManagementObject["ModuleIndex"] = value; }
        }

        // SourceFileAlias (string)
        public string SourceFileAlias
        {
            get {  return ManagementObject["SourceFileAlias"] as string; }
            set {  ManagementObject["SourceFileAlias"] = value; }
        }

        // SourceFileName (string)
        public string SourceFileName
        {
            get {  return ManagementObject["SourceFileName"] as string; }
            set {  ManagementObject["SourceFileName"] = value; }
        }

        // Text (string)
        public string Text
        {
            get {  return ManagementObject["Text"] as string; }
            set {  ManagementObject["Text"] = value; }
        }

        // constructor
        public DedupTracingEventClass_DedupTracingEventTypeClass(System.Management.ManagementObject obj)
        {
            // There is no null check here; a null obj makes every property access throw
            // NullReferenceException.
            ManagementObject = obj;
        }

        // get instances
        public static IList<DedupTracingEventClass_DedupTracingEventTypeClass> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) 
        {
            var list = new List<DedupTracingEventClass_DedupTracingEventTypeClass>();
            ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string wql = @"select * from DedupTracingEventClass_DedupTracingEventTypeClass";
            if (!string.IsNullOrEmpty(filter))
            {
                // With filter LineNumber > 100 the query becomes select * from
                // DedupTracingEventClass_DedupTracingEventTypeClass where LineNumber > 100.
                wql += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(wql);
            var searcher = new System.Management.ManagementObjectSearcher(scope, query);
            // connectTimeout is used as minutes for the query timeout, not for Connect.
            searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
            ManagementObjectCollection collection = searcher.Get();

            foreach (ManagementObject item in collection)
            {
                list.Add(new DedupTracingEventClass_DedupTracingEventTypeClass(item));
            }
            return list;
        }

    }

}
