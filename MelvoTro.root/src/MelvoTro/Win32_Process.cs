using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro
{
    public class Win32_Process
    {
        public ManagementObject ManagementObject { get; set; }
        public string Caption { get { return ManagementObject["Caption"] as string; } set { ManagementObject["Caption"] = value; } }
        public string CommandLine { get { return ManagementObject["CommandLine"] as string; } set { ManagementObject["CommandLine"] = value; } }
        public string CreationClassName { get { return ManagementObject["CreationClassName"] as string; } set { ManagementObject["CreationClassName"] = value; } }
        public DateTime? CreationDate { get { return (ManagementObject["CreationDate"] == null) ? null : (DateTime?) ManagementDateTimeConverter.ToDateTime(ManagementObject["CreationDate"] as string); } set { ManagementObject["CreationDate"] = value; } }
        public string CSCreationClassName { get { return ManagementObject["CSCreationClassName"] as string; } set { ManagementObject["CSCreationClassName"] = value; } }
        public string CSName { get { return ManagementObject["CSName"] as string; } set { ManagementObject["CSName"] = value; } }
        public string Description { get { return ManagementObject["Description"] as string; } set { ManagementObject["Description"] = value; } }
        public string ExecutablePath { get { return ManagementObject["ExecutablePath"] as string; } set { ManagementObject["ExecutablePath"] = value; } }
        public uint? ExecutionState { get { return ManagementObject["ExecutionState"] as uint?; } set { ManagementObject["ExecutionState"] = value; } }
        public string Handle { get { return ManagementObject["Handle"] as string; } set { ManagementObject["Handle"] = value; } }
        public uint? HandleCount { get { return ManagementObject["HandleCount"] as uint?; } set { ManagementObject["HandleCount"] = value; } }
        public DateTime? InstallDate { get { return (ManagementObject["InstallDate"] == null) ? null : (DateTime?) ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string); } set { ManagementObject["InstallDate"] = value; } }
        public ulong? KernelModeTime { get { return ManagementObject["KernelModeTime"] as ulong?; } set { ManagementObject["KernelModeTime"] = value; } }
        public uint? MaximumWorkingSetSize { get { return ManagementObject["MaximumWorkingSetSize"] as uint?; } set { ManagementObject["MaximumWorkingSetSize"] = value; } }
        public uint? MinimumWorkingSetSize { get { return ManagementObject["MinimumWorkingSetSize"] as uint?; } set { ManagementObject["MinimumWorkingSetSize"] = value; } }
        public string Name { get { return ManagementObject["Name"] as string; } set { ManagementObject["Name"] = value; } }
        public string OSCreationClassName { get { return ManagementObject["OSCreationClassName"] as string; } set { ManagementObject["OSCreationClassName"] = value; } }
        public string OSName { get { return ManagementObject["OSName"] as string; } set { ManagementObject["OSName"] = value; } }
        public ulong? OtherOperationCount { get { return ManagementObject["OtherOperationCount"] as ulong?; } set { ManagementObject["OtherOperationCount"] = value; } }
        public ulong? OtherTransferCount { get { return ManagementObject["OtherTransferCount"] as ulong?; } set { ManagementObject["OtherTransferCount"] = value; } }
        public uint? PageFaults { get { return ManagementObject["PageFaults"] as uint?; } set { ManagementObject["PageFaults"] = value; } }
        public uint? PageFileUsage { get { return ManagementObject["PageFileUsage"] as uint?; } set { ManagementObject["PageFileUsage"] = value; } }
        public uint? ParentProcessId { get { return ManagementObject["ParentProcessId"] as uint?; } set { ManagementObject["ParentProcessId"] = value; } }
        public uint? PeakPageFileUsage { get { return ManagementObject["PeakPageFileUsage"] as uint?; } set { ManagementObject["PeakPageFileUsage"] = value; } }
        public ulong? PeakVirtualSize { get { return ManagementObject["PeakVirtualSize"] as ulong?; } set { ManagementObject["PeakVirtualSize"] = value; } }
        public uint? PeakWorkingSetSize { get { return ManagementObject["PeakWorkingSetSize"] as uint?; } set { ManagementObject["PeakWorkingSetSize"] = value; } }
        public uint? Priority { get { return ManagementObject["Priority"] as uint?; } set { ManagementObject["Priority"] = value; } }
        public ulong? PrivatePageCount { get { return ManagementObject["PrivatePageCount"] as ulong?; } set { ManagementObject["PrivatePageCount"] = value; } }
        public uint? ProcessId { get { return ManagementObject["ProcessId"] as uint?; } set { ManagementObject["ProcessId"] = value; } }
        public uint? QuotaNonPagedPoolUsage { get { return ManagementObject["QuotaNonPagedPoolUsage"] as uint?; } set { ManagementObject["QuotaNonPagedPoolUsage"] = value; } }
        public uint? QuotaPagedPoolUsage { get { return ManagementObject["QuotaPagedPoolUsage"] as uint?; } set { ManagementObject["QuotaPagedPoolUsage"] = value; } }
        public uint? QuotaPeakNonPagedPoolUsage { get { return ManagementObject["QuotaPeakNonPagedPoolUsage"] as uint?; } set { ManagementObject["QuotaPeakNonPagedPoolUsage"] = value; } }
        public uint? QuotaPeakPagedPoolUsage { get { return ManagementObject["QuotaPeakPagedPoolUsage"] as uint?; } set { ManagementObject["QuotaPeakPagedPoolUsage"] = value; } }
        public ulong? ReadOperationCount { get { return ManagementObject["ReadOperationCount"] as ulong?; } set { ManagementObject["ReadOperationCount"] = value; } }
        public ulong? ReadTransferCount { get { return ManagementObject["ReadTransferCount"] as ulong?; } set { ManagementObject["ReadTransferCount"] = value; } }
        public uint? SessionId { get { return ManagementObject["SessionId"] as uint?; } set { ManagementObject["SessionId"] = value; } }
        public string Status { get { return ManagementObject["Status"] as string; } set { ManagementObject["Status"] = value; } }
        public DateTime? TerminationDate { get { return (ManagementObject["TerminationDate"] == null) ? null : (DateTime?) ManagementDateTimeConverter.ToDateTime(ManagementObject["TerminationDate"] as string); } set { ManagementObject["TerminationDate"] = value; } }
        public uint? ThreadCount { get { return ManagementObject["ThreadCount"] as uint?; } set { ManagementObject["ThreadCount"] = value; } }
        public ulong? UserModeTime { get { return ManagementObject["UserModeTime"] as ulong?; } set { ManagementObject["UserModeTime"] = value; } }
        public ulong? VirtualSize { get { return ManagementObject["VirtualSize"] as ulong?; } set { ManagementObject["VirtualSize"] = value; } }
        public string WindowsVersion { get { return ManagementObject["WindowsVersion"] as string; } set { ManagementObject["WindowsVersion"] = value; } }
        public ulong? WorkingSetSize { get { return ManagementObject["WorkingSetSize"] as ulong?; } set { ManagementObject["WorkingSetSize"] = value; } }
        public ulong? WriteOperationCount { get { return ManagementObject["WriteOperationCount"] as ulong?; } set { ManagementObject["WriteOperationCount"] = value; } }
        public ulong? WriteTransferCount { get { return ManagementObject["WriteTransferCount"] as ulong?; } set { ManagementObject["WriteTransferCount"] = value; } }

        public Win32_Process(ManagementObject obj) { ManagementObject = obj; }
        public static IList<Win32_Process> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<Win32_Process>();
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            string queryString = "select * from Win32_Process";
            if (!string.IsNullOrEmpty(filter)) queryString += " where " + filter;
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mo in searcher.Get()) result.Add(new Win32_Process(mo));
            return result;
        }
        public class Win32_Process_CreateReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public uint? ProcessId { get { return ManagementBaseObject["ProcessId"] as uint?; } set { ManagementBaseObject["ProcessId"] = value; } }
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = value; } }
            public Win32_Process_CreateReturnValue (ManagementBaseObject obj) { ManagementBaseObject = obj; }
        }
        public static Win32_Process_CreateReturnValue Create(string CommandLine, string CurrentDirectory, Win32_ProcessStartup ProcessStartupInformation, string computerName = ".")
        {
            ManagementClass mc = new ManagementClass(@"\\" + computerName + @"\root\cimv2:Win32_Process");
            ManagementBaseObject inParams = mc.GetMethodParameters("Create");
            inParams["CommandLine"] = CommandLine;
            inParams["CurrentDirectory"] = CurrentDirectory;
            inParams["ProcessStartupInformation"] = ProcessStartupInformation == null ? null : ProcessStartupInformation.ManagementObject;
            return new Win32_Process_CreateReturnValue(mc.InvokeMethod("Create", inParams, null));
        }

        public uint? Terminate(uint? Reason)
        {
            ManagementBaseObject inParams = ManagementObject.InvokeMethod("Terminate", new object[] { Reason }) as ManagementBaseObject;
            return inParams == null ? null : inParams["ReturnValue"] as uint?;
        }
        public class Win32_Process_GetOwnerReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public string Domain { get { return ManagementBaseObject["Domain"] as string; } set { ManagementBaseObject["Domain"] = value; } }
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = value; } }
            public string User { get { return ManagementBaseObject["User"] as string; } set { ManagementBaseObject["User"] = value; } }
            public Win32_Process_GetOwnerReturnValue(ManagementBaseObject mbo) { ManagementBaseObject = mbo; }
        }

        public Win32_Process_GetOwnerReturnValue GetOwner()
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("GetOwner");
            return new Win32_Process_GetOwnerReturnValue(ManagementObject.InvokeMethod("GetOwner", inParams, null));
        }
        public class Win32_Process_GetOwnerSidReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = value; } }
            public string Sid { get { return ManagementBaseObject["Sid"] as string; } set { ManagementBaseObject["Sid"] = value; } }
            public Win32_Process_GetOwnerSidReturnValue(ManagementBaseObject obj) { ManagementBaseObject = obj; }
        }
        public Win32_Process_GetOwnerSidReturnValue GetOwnerSid() { return new Win32_Process_GetOwnerSidReturnValue(ManagementObject.InvokeMethod("GetOwnerSid", new object[] { }) as ManagementBaseObject); }
        public uint? SetPriority(int? Priority) { return (ManagementObject.InvokeMethod("SetPriority", new object[] { Priority }) as ManagementBaseObject)["ReturnValue"] as uint?; }
        public uint? AttachDebugger() { return (ManagementObject.InvokeMethod("AttachDebugger", new object[] { }) as ManagementBaseObject)["ReturnValue"] as uint?; }
        public class Win32_Process_GetAvailableVirtualSizeReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public ulong? AvailableVirtualSize { get { return ManagementBaseObject["AvailableVirtualSize"] as ulong?; } set { ManagementBaseObject["AvailableVirtualSize"] = value; } }
            public uint? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as uint?; } set { ManagementBaseObject["ReturnValue"] = value; } }
            public Win32_Process_GetAvailableVirtualSizeReturnValue(ManagementBaseObject obj) { ManagementBaseObject = obj; }
        }

        public Win32_Process_GetAvailableVirtualSizeReturnValue GetAvailableVirtualSize() { return new Win32_Process_GetAvailableVirtualSizeReturnValue(ManagementObject.InvokeMethod("GetAvailableVirtualSize", new object[] { }) as ManagementBaseObject); }
    }
}
