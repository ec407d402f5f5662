/*
 * Wraps one Win32_ComputerSystemProcessor object from root\cimv2, and its GroupComponent and
 * PartComponent read and write through to that object. GetInstances connects to a machine and
 * selects the class with an optional where clause. Each result is wrapped, and the searcher and
 * result collection are released by using blocks once the loop finishes.
 */
using System;
using System.Collections.Generic;
using System.Management;


namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Win32_ComputerSystemProcessor
    /// </summary>
    public class Win32_ComputerSystemProcessor
    {
        public ManagementObject ManagementObject { get; set; }
        public string GroupComponent
        {
            get
            {
                // The as cast yields null for a missing or non-string value.
                return this.ManagementObject["GroupComponent"] as string;
            }
            set
            {
                // This changes the in-memory object only; there is no Put call here.
                this.ManagementObject["GroupComponent"] = value;
            }
        }
        public string PartComponent
        {
            get
            {
                return this.ManagementObject["PartComponent"] as string;
            }
            set
            {
                this.ManagementObject["PartComponent"] = value;
            }
        }
        public Win32_ComputerSystemProcessor(ManagementObject obj)
        {
            // No null check is made, so a null obj makes the properties throw.
            this.ManagementObject = obj;
        }
        public static IList<Win32_ComputerSystemProcessor> GetInstances(string computerName = ".", string filter = "", Int32 connectTimeout = 20)
        {
            IList<Win32_ComputerSystemProcessor> Win32_ComputerSystemProcessorList = new List<Win32_ComputerSystemProcessor>();
            // The default "." gives \\.\root\cimv2, the local machine.
            ManagementScope managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();
            string queryString = @"select * from Win32_ComputerSystemProcessor";
            if (!string.IsNullOrEmpty(filter))
            {
                // Filter text F produces "select * from Win32_ComputerSystemProcessor where F".
                queryString += " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(queryString);
            using (ManagementObjectSearcher query = new ManagementObjectSearcher(managementScope, objectQuery))
            {
                // This is counted in minutes, so connectTimeout 20 sets a 20-minute query limit.
                query.Options.Timeout = new TimeSpan(0,connectTimeout, 0);
                using (ManagementObjectCollection list = query.Get())
                {
                    foreach (ManagementObject item in list)
                    {
                        Win32_ComputerSystemProcessorList.Add(new Win32_ComputerSystemProcessor(item));
                    }
                }
            }
            // The wrappers outlive the disposed searcher and collection in this list, which is
            // empty if nothing matched.
            return Win32_ComputerSystemProcessorList;
        }
    }
}
