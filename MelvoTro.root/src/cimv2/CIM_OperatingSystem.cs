/*
 * Wraps CIM_OperatingSystem instances from the root\cimv2 WMI namespace as typed objects.
 * GetInstances connects to a machine, runs a select query with an optional where clause, and
 * passes each returned ManagementObject to the constructor. Each typed property reads and writes
 * that shared ManagementObject through its string indexer, turning boxed WMI values into nullable
 * .NET types. Reboot and Shutdown invoke WMI methods on the same object. Property writes change
 * only the in-memory object, because nothing here calls Put.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    // CIM_OperatingSystem
    public class CIM_OperatingSystem
    {
        /// <summary>
        /// This is the wrapped WMI instance that all properties and methods go through. It is never
        /// checked for null, so a null value makes any later property read or method call throw
        /// NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public string Caption
        {
            // The as cast yields null both when the property has no value and when its boxed value
            // is not a string, so callers cannot tell those two cases apart.
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }
        public string CreationClassName
        {
            get { return ManagementObject["CreationClassName"] as string; }
            set { ManagementObject["CreationClassName"] = value; }
        }
        public string CSCreationClassName
        {
            get { return ManagementObject["CSCreationClassName"] as string; }
            set { ManagementObject["CSCreationClassName"] = value; }
        }
        public string CSName
        {
            get { return ManagementObject["CSName"] as string; }
            set { ManagementObject["CSName"] = value; }
        }
        public int? CurrentTimeZone
        {
            // The boxed value is unboxed as short? and then widened to int?, so a stored value of
            // any other boxed type reads as null; the setter stores the int? as given.
            get { return (int?)(ManagementObject["CurrentTimeZone"] as short?); }
            set { ManagementObject["CurrentTimeZone"] = value; }
        }
        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }
        public bool? Distributed
        {
            get { return ManagementObject["Distributed"] as bool?; }
            set { ManagementObject["Distributed"] = value; }
        }
        public ulong? FreePhysicalMemory
        {
            get { return ManagementObject["FreePhysicalMemory"] as ulong?; }
            set { ManagementObject["FreePhysicalMemory"] = value; }
        }
        public ulong? FreeSpaceInPagingFiles
        {
            get { return ManagementObject["FreeSpaceInPagingFiles"] as ulong?; }
            set { ManagementObject["FreeSpaceInPagingFiles"] = value; }
        }
        public ulong? FreeVirtualMemory
        {
            get { return ManagementObject["FreeVirtualMemory"] as ulong?; }
            set { ManagementObject["FreeVirtualMemory"] = value; }
        }
        public DateTime? InstallDate
        {
            // A non-null value is treated as a DMTF datetime string and converted by
            // ManagementDateTimeConverter.ToDateTime; a null property short-circuits to null
            // without calling the converter.
            get { return (ManagementObject["InstallDate"] != null) ? ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string) : (DateTime?)null; }
            // This mirrors the getter: a DateTime is turned back into a DMTF string with
            // ToDmtfDateTime, and a null DateTime? clears the property.
            set { this.ManagementObject["InstallDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }
        public DateTime? LastBootUpTime
        {
            get { return (ManagementObject["LastBootUpTime"] != null) ? ManagementDateTimeConverter.ToDateTime(ManagementObject["LastBootUpTime"] as string) : (DateTime?)null; }
            set { this.ManagementObject["LastBootUpTime"] = value; }
        }
        public DateTime? LocalDateTime
        {
            get { return (ManagementObject["LocalDateTime"] != null) ? ManagementDateTimeConverter.ToDateTime(ManagementObject["LocalDateTime"] as string) : (DateTime?)null; }
            set { this.ManagementObject["LocalDateTime"] = value; }
        }
        public uint? MaxNumberOfProcesses
        {
            get { return ManagementObject["MaxNumberOfProcesses"] as uint?; }
            set { ManagementObject["MaxNumberOfProcesses"] = value; }
        }
        public ulong? MaxProcessMemorySize
        {
            get { return ManagementObject["MaxProcessMemorySize"] as ulong?; }
            set { ManagementObject["MaxProcessMemorySize"] = value; }
        }
        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }
        public uint? NumberOfLicensedUsers
        {
            get { return ManagementObject["NumberOfLicensedUsers"] as uint?; }
            set { ManagementObject["NumberOfLicensedUsers"] = value; }
        }
        public uint? NumberOfProcesses
        {
            get { return ManagementObject["NumberOfProcesses"] as uint?; }
            set { ManagementObject["NumberOfProcesses"] = value; }
        }
        public uint? NumberOfUsers
        {
            get { return ManagementObject["NumberOfUsers"] as uint?; }
            set { ManagementObject["NumberOfUsers"] = value; }
        }
        public uint? OSType
        {
            // The value is unboxed as ushort? and then widened to uint?, so this getter never
            // returns a value above 65535.
            get { return (uint?)(ManagementObject["OSType"] as ushort?); }
            set { ManagementObject["OSType"] = value; }
        }
        public string OtherTypeDescription
        {
            get { return ManagementObject["OtherTypeDescription"] as string; }
            set { ManagementObject["OtherTypeDescription"] = value; }
        }
        public ulong? SizeStoredInPagingFiles
        {
            get { return ManagementObject["SizeStoredInPagingFiles"] as ulong?; }
            set { ManagementObject["SizeStoredInPagingFiles"] = value; }
        }
        public string Status
        {
            get { return ManagementObject["Status"] as string; }
            set { ManagementObject["Status"] = value; }
        }
        public ulong? TotalSwapSpaceSize
        {
            get { return ManagementObject["TotalSwapSpaceSize"] as ulong?; }
            set { ManagementObject["TotalSwapSpaceSize"] = value; }
        }
        public ulong? TotalVirtualMemorySize
        {
            get { return ManagementObject["TotalVirtualMemorySize"] as ulong?; }
            set { ManagementObject["TotalVirtualMemorySize"] = value; }
        }
        public ulong? TotalVisibleMemorySize
        {
            get { return ManagementObject["TotalVisibleMemorySize"] as ulong?; }
            set { ManagementObject["TotalVisibleMemorySize"] = value; }
        }
        public string Version
        {
            get { return ManagementObject["Version"] as string; }
            set { ManagementObject["Version"] = value; }
        }

        public CIM_OperatingSystem(ManagementObject obj) { ManagementObject = obj; }

        // Enumerates all the CIM_OperatingSystem instances
        public static IList<CIM_OperatingSystem> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<CIM_OperatingSystem>();
            // This builds the scope path; with the default computerName of a single dot the path
            // is \\.\root\cimv2, which is the local machine.
            var scope = new ManagementScope(@"\\" + computerName + @"\" + @"root\cimv2");
            // EnablePrivileges asks WMI to enable the caller's token privileges on this
            // connection; the wrapped objects come from this scope, so later Reboot and Shutdown
            // calls run with it.
            scope.Options.EnablePrivileges = true;
            // Connecting first means an unreachable machine or a refused namespace throws here,
            // before any query runs.
            scope.Connect();
            var wmiQuery = "select * from CIM_OperatingSystem";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended as raw WQL text. For example, a filter of Status = 'OK'
                // gives select * from CIM_OperatingSystem where Status = 'OK', while a null or
                // empty filter leaves the query unfiltered.
                wmiQuery += " where " + filter;
            }

            var query = new ObjectQuery(wmiQuery);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                // TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot, so
                // the default 20 gives a 20-minute timeout.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // The searcher and the result collection are disposed when enumeration ends, while
                // the ManagementObject references already added to result stay in the returned
                // list.
                using (var collection = searcher.Get())
                {
                    foreach (ManagementObject obj in collection)
                    {
                        result.Add(new CIM_OperatingSystem(obj));
                    }
                }
            }

            return result;
        }

        //Reboots an operating system
        public uint? Reboot()
        {
            // GetMethodParameters fetches the in-parameter object for Reboot, which is passed on
            // unchanged because this wrapper sets no inputs.
            var methodParams = ManagementObject.GetMethodParameters("Reboot");
            // InvokeMethod runs the method on the wrapped instance, and the ReturnValue
            // out-parameter is read as uint?, giving null if it is absent or of another type; a
            // WMI failure surfaces as an exception from InvokeMethod instead.
            return ManagementObject.InvokeMethod("Reboot", methodParams, null)["ReturnValue"] as uint?;
        }

        //Shuts down an operating system.
        public uint? Shutdown()
        {
            var methodParams = ManagementObject.GetMethodParameters("Shutdown");
            // The method name string is used for both the parameter lookup and the invocation, so
            // the two must match.
            return ManagementObject.InvokeMethod("Shutdown", methodParams, null)["ReturnValue"] as uint?;
        }
    }
}
