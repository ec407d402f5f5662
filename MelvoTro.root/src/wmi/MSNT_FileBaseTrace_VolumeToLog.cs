/*
 * Lists MSNT_FileBaseTrace_VolumeToLog objects in Root\WMI on a chosen machine and exposes their
 * Flags value as a nullable uint. Flags works only after GetInstances or the constructor has set a
 * non-null ManagementObject.
 */
using System;
using System.Management;
using System.Collections.Generic;
using MelvoTro;
namespace MelvoTro.root.wmi
{
    public class MSNT_FileBaseTrace_VolumeToLog
    {
        public System.Management.ManagementObject ManagementObject {get; set;}

        // Flags (uint)
        public uint? Flags
        {
            // Reads the property by name each time, so the value tracks changes made to the
            // wrapped object.
            get {  return ManagementObject["Flags"] as uint?; }
            set {  ManagementObject["Flags"] = value; }
        }

        // constructor
        public MSNT_FileBaseTrace_VolumeToLog(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // get instances
        public static IList<MSNT_FileBaseTrace_VolumeToLog> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) 
        {
            var list = new List<MSNT_FileBaseTrace_VolumeToLog>();
            ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // A remote name such as srv01 connects to \\srv01\Root\WMI with the current
            // credentials, since the scope gets no ConnectionOptions.
            scope.Connect();

            string wql = @"select * from MSNT_FileBaseTrace_VolumeToLog";
            if (!string.IsNullOrEmpty(filter))
            {
                wql += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(wql);
            var searcher = new System.Management.ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
            ManagementObjectCollection collection = searcher.Get();

            foreach (ManagementObject item in collection)
            {
                list.Add(new MSNT_FileBaseTrace_VolumeToLog(item));
            }
            return list;
        }

    }

}
