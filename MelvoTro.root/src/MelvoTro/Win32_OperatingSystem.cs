/*
 * Wraps one WMI Win32_OperatingSystem instance so its properties and methods can be used as typed
 * C# members. GetInstances connects to the root\cimv2 namespace of a named computer, runs a select
 * query with an optional where clause, and wraps each returned ManagementObject through the
 * constructor. Every other property reads from or writes to that one shared ManagementObject by
 * WMI property name, using the as operator so that missing or differently typed values come back
 * as null. The Reboot, Shutdown, Win32Shutdown, Win32ShutdownTracker and SetDateTime methods fill
 * the in-parameter object for the WMI method, invoke it on the same instance and return its
 * ReturnValue.
 */
namespace MelvoTro
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Management;
    using System.Linq;
    /// <summary>
    /// Class to hold Win32_OperatingSystem WMI instances
    /// </summary>
    public class Win32_OperatingSystem
    {
        /// <summary>
        /// Previously read ManagementObject
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Boot device.
        /// </summary>
        public string BootDevice{
            get {
                // Reads the stored value by its WMI name. The as string cast yields null both when
                // the property is null and when it holds something other than a string, so callers
                // must expect null. Every string property below reads the same way.
                return ManagementObject["BootDevice"] as string;
            }
            set {
                // Changes the value only in the in-memory ManagementObject; assigning null clears
                // it there. In System.Management such a change reaches the WMI provider only when
                // Put is called on that object. Every setter below follows this pattern.
                ManagementObject["BootDevice"] = value;
            }
        
        }
        /// <summary>
        /// Build number.
        /// </summary>
        public string BuildNumber{
            get {
                return ManagementObject["BuildNumber"] as string;
            }
            set {
                ManagementObject["BuildNumber"] = value;
            }
        
        }
        /// <summary>
        /// Operating system build type.
        /// </summary>
        public string BuildType{
            get {
                return ManagementObject["BuildType"] as string;
            }
            set {
                ManagementObject["BuildType"] = value;
            }
        
        }
        /// <summary>
        /// Caption.
        /// </summary>
        public string Caption{
            get {
                return ManagementObject["Caption"] as string;
            }
            set {
                ManagementObject["Caption"] = value;
            }
        
        }
        /// <summary>
        /// Code set.
        /// </summary>
        public string CodeSet{
            get {
                return ManagementObject["CodeSet"] as string;
            }
            set {
                ManagementObject["CodeSet"] = value;
            }
        
        }
        /// <summary>
        /// Country code.
        /// </summary>
        public string CountryCode{
            get {
                return ManagementObject["CountryCode"] as string;
            }
            set {
                ManagementObject["CountryCode"] = value;
            }
        
        }
        /// <summary>
        /// Creation class name.
        /// </summary>
        public string CreationClassName{
            get {
                return ManagementObject["CreationClassName"] as string;
            }
            set {
                ManagementObject["CreationClassName"] = value;
            }
        
        }
        /// <summary>
        /// CS creation class name.
        /// </summary>
        public string CSCreationClassName{
            get {
                return ManagementObject["CSCreationClassName"] as string;
            }
            set {
                ManagementObject["CSCreationClassName"] = value;
            }
        
        }
        /// <summary>
        /// CS d version.
        /// </summary>
        public string CSDVersion{
            get {
                return ManagementObject["CSDVersion"] as string;
            }
            set {
                ManagementObject["CSDVersion"] = value;
            }
        
        }
        /// <summary>
        /// CS name.
        /// </summary>
        public string CSName{
            get {
                return ManagementObject["CSName"] as string;
            }
            set {
                ManagementObject["CSName"] = value;
            }
        
        }
        /// <summary>
        /// Time zone expressed in minutes.
        /// </summary>
        public int? CurrentTimeZone{
            get {
                // Unboxes the value as short? and then widens it implicitly to int?. The as
                // operator does no numeric conversion, so a value boxed as any type other than
                // short, such as int, yields null instead of a number. A stored short of -300
                // comes back as the int -300.
                return ManagementObject["CurrentTimeZone"] as short?;
            }
            set {
                ManagementObject["CurrentTimeZone"] = value;
            }
        
        }
        /// <summary>
        /// DEP 32 bit applications.
        /// </summary>
        public bool? DataExecutionPrevention_32BitApplications{
            get {
                // Unboxing as bool? gives null when the property is absent or null, and otherwise
                // the stored true or false. The other DataExecutionPrevention flags and the
                // boolean properties below read the same way.
                return ManagementObject["DataExecutionPrevention_32BitApplications"] as bool?;
            }
            set {
                ManagementObject["DataExecutionPrevention_32BitApplications"] = value;
            }
        
        }
        /// <summary>
        /// DEP available.
        /// </summary>
        public bool? DataExecutionPrevention_Available{
            get {
                return ManagementObject["DataExecutionPrevention_Available"] as bool?;
            }
            set {
                ManagementObject["DataExecutionPrevention_Available"] = value;
            }
        
        }
        /// <summary>
        /// DEP drivers.
        /// </summary>
        public bool? DataExecutionPrevention_Drivers{
            get {
                return ManagementObject["DataExecutionPrevention_Drivers"] as bool?;
            }
            set {
                ManagementObject["DataExecutionPrevention_Drivers"] = value;
            }
        
        }
        /// <summary>
        /// Data execution prevention (DEP) support policy for the operating system. An administrator can override the default setting to fine-tune DEP behavior.
        /// </summary>
        public byte? DataExecutionPrevention_SupportPolicy{
            get {
                // Reads the value as byte?. A value boxed as any wider integer type yields null
                // rather than being narrowed.
                return ManagementObject["DataExecutionPrevention_SupportPolicy"] as byte?;
            }
            set {
                ManagementObject["DataExecutionPrevention_SupportPolicy"] = value;
            }
        
        }
        /// <summary>
        /// Debug.
        /// </summary>
        public bool? Debug{
            get {
                // Same bool? unboxing as the DataExecutionPrevention flags. Null here means the
                // value is unknown, not false.
                return ManagementObject["Debug"] as bool?;
            }
            set {
                ManagementObject["Debug"] = value;
            }
        
        }
        /// <summary>
        /// Description.
        /// </summary>
        public string Description{
            get {
                return ManagementObject["Description"] as string;
            }
            set {
                ManagementObject["Description"] = value;
            }
        
        }
        /// <summary>
        /// Distributed.
        /// </summary>
        public bool? Distributed{
            get {
                return ManagementObject["Distributed"] as bool?;
            }
            set {
                ManagementObject["Distributed"] = value;
            }
        
        }
        /// <summary>
        /// encryption level.
        /// </summary>
        public UInt32? EncryptionLevel{
            get {
                // Unboxes the value as exactly UInt32?. A value boxed as UInt16 or UInt64 reads
                // back as null, because as performs no widening or narrowing.
                return ManagementObject["EncryptionLevel"] as UInt32?;
            }
            set {
                ManagementObject["EncryptionLevel"] = value;
            }
        
        }
        /// <summary>
        /// Support policy for the operating system. An administrator can override the default ForegroundApplicationBoost setting and modify application response time.
        /// </summary>
        public byte? ForegroundApplicationBoost{
            get {
                return ManagementObject["ForegroundApplicationBoost"] as byte?;
            }
            set {
                ManagementObject["ForegroundApplicationBoost"] = value;
            }
        
        }
        /// <summary>
        /// Free phy memory.
        /// </summary>
        public UInt64? FreePhysicalMemory{
            get {
                // Unboxes the value as UInt64?. The number is returned exactly as the
                // ManagementObject holds it, with no unit conversion applied here. It is a
                // snapshot from when this ManagementObject was retrieved and does not change on
                // its own.
                return ManagementObject["FreePhysicalMemory"] as UInt64?;
            }
            set {
                ManagementObject["FreePhysicalMemory"] = value;
            }
        
        }
        /// <summary>
        /// Free space in paging files.
        /// </summary>
        public UInt64? FreeSpaceInPagingFiles{
            get {
                return ManagementObject["FreeSpaceInPagingFiles"] as UInt64?;
            }
            set {
                ManagementObject["FreeSpaceInPagingFiles"] = value;
            }
        
        }
        /// <summary>
        /// Free virtual memory.
        /// </summary>
        public UInt64? FreeVirtualMemory{
            get {
                return ManagementObject["FreeVirtualMemory"] as UInt64?;
            }
            set {
                ManagementObject["FreeVirtualMemory"] = value;
            }
        
        }
        /// <summary>
        /// Install date.
        /// </summary>
        public DateTime? InstallDate{
            get {
                 // This check comes first so that an absent value returns null instead of being
                 // passed to the converter.
                 if (ManagementObject["InstallDate"] == null)
                    return null;
                else
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
            }
            set {
                // Stores the boxed DateTime? as given, without converting it to the DMTF string
                // form that the getter parses.
                ManagementObject["InstallDate"] = value;
            }
        
        }
        /// <summary>
        /// Large system cache.
        /// </summary>
        public UInt32? LargeSystemCache{
            get {
                return ManagementObject["LargeSystemCache"] as UInt32?;
            }
            set {
                ManagementObject["LargeSystemCache"] = value;
            }
        
        }
        /// <summary>
        /// Last boot up time.
        /// </summary>
        public DateTime? LastBootUpTime{
            get {
                 // Uses the same null guard and DMTF conversion as InstallDate.
                 if (ManagementObject["LastBootUpTime"] == null)
                    return null;
                else
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["LastBootUpTime"] as string);
            }
            set {
                ManagementObject["LastBootUpTime"] = value;
            }
        
        }
        /// <summary>
        /// Local date time.
        /// </summary>
        public DateTime? LocalDateTime{
            get {
                 // Uses the same guard and conversion. The value is the clock reading captured
                 // when this ManagementObject was retrieved, so it does not advance as time
                 // passes.
                 if (ManagementObject["LocalDateTime"] == null)
                    return null;
                else
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["LocalDateTime"] as string);
            }
            set {
                ManagementObject["LocalDateTime"] = value;
            }
        
        }
        /// <summary>
        /// Locale.
        /// </summary>
        public string Locale{
            get {
                return ManagementObject["Locale"] as string;
            }
            set {
                ManagementObject["Locale"] = value;
            }
        
        }
        /// <summary>
        /// Manufacturer.
        /// </summary>
        public string Manufacturer{
            get {
                return ManagementObject["Manufacturer"] as string;
            }
            set {
                ManagementObject["Manufacturer"] = value;
            }
        
        }
        /// <summary>
        /// Max number of processes.
        /// </summary>
        public UInt32? MaxNumberOfProcesses{
            get {
                // Uses the same exact UInt32? unboxing as EncryptionLevel, so a value boxed as
                // another integer type gives null.
                return ManagementObject["MaxNumberOfProcesses"] as UInt32?;
            }
            set {
                ManagementObject["MaxNumberOfProcesses"] = value;
            }
        
        }
        /// <summary>
        /// max process mem size.
        /// </summary>
        public UInt64? MaxProcessMemorySize{
            get {
                return ManagementObject["MaxProcessMemorySize"] as UInt64?;
            }
            set {
                ManagementObject["MaxProcessMemorySize"] = value;
            }
        
        }
        /// <summary>
        /// M UI languages.
        /// </summary>
        public string[] MUILanguages{
            get {
                // Returns null when the property is null or holds anything other than a string
                // array.
                return ManagementObject["MUILanguages"] as string[];
            }
            set {
                ManagementObject["MUILanguages"] = value;
            }
        
        }
        /// <summary>
        /// Name.
        /// </summary>
        public string Name{
            get {
                return ManagementObject["Name"] as string;
            }
            set {
                ManagementObject["Name"] = value;
            }
        
        }
        /// <summary>
        /// Number of licensed users.
        /// </summary>
        public UInt32? NumberOfLicensedUsers{
            get {
                return ManagementObject["NumberOfLicensedUsers"] as UInt32?;
            }
            set {
                ManagementObject["NumberOfLicensedUsers"] = value;
            }
        
        }
        /// <summary>
        /// number of processes.
        /// </summary>
        public UInt32? NumberOfProcesses{
            get {
                // Like the memory figures, this count is a snapshot from when the instance was
                // retrieved. A fresh GetInstances call is needed to see a newer value.
                return ManagementObject["NumberOfProcesses"] as UInt32?;
            }
            set {
                ManagementObject["NumberOfProcesses"] = value;
            }
        
        }
        /// <summary>
        /// number of users.
        /// </summary>
        public UInt32? NumberOfUsers{
            get {
                return ManagementObject["NumberOfUsers"] as UInt32?;
            }
            set {
                ManagementObject["NumberOfUsers"] = value;
            }
        
        }
        /// <summary>
        /// Operating system S KU.
        /// </summary>
        public UInt32? OperatingSystemSKU{
            get {
                return ManagementObject["OperatingSystemSKU"] as UInt32?;
            }
            set {
                ManagementObject["OperatingSystemSKU"] = value;
            }
        
        }
        /// <summary>
        /// Organization.
        /// </summary>
        public string Organization{
            get {
                return ManagementObject["Organization"] as string;
            }
            set {
                ManagementObject["Organization"] = value;
            }
        
        }
        /// <summary>
        /// OS architecture.
        /// </summary>
        public string OSArchitecture{
            get {
                return ManagementObject["OSArchitecture"] as string;
            }
            set {
                ManagementObject["OSArchitecture"] = value;
            }
        
        }
        /// <summary>
        /// OS language.
        /// </summary>
        public UInt32? OSLanguage{
            get {
                return ManagementObject["OSLanguage"] as UInt32?;
            }
            set {
                ManagementObject["OSLanguage"] = value;
            }
        
        }
        /// <summary>
        /// OS product suite.
        /// </summary>
        public UInt32? OSProductSuite{
            get {
                return ManagementObject["OSProductSuite"] as UInt32?;
            }
            set {
                ManagementObject["OSProductSuite"] = value;
            }
        
        }
        /// <summary>
        /// OS type.
        /// </summary>
        public UInt32? OSType{
            get {
                // Reads the value as UInt16? and widens it implicitly to the UInt32? return type,
                // so the stored value must be boxed as exactly ushort. A stored ushort 18 is
                // returned as 18, and any other boxed type gives null.
                return ManagementObject["OSType"] as UInt16?;
            }
            set {
                ManagementObject["OSType"] = value;
            }
        
        }
        /// <summary>
        /// Other type description.
        /// </summary>
        public string OtherTypeDescription{
            get {
                return ManagementObject["OtherTypeDescription"] as string;
            }
            set {
                ManagementObject["OtherTypeDescription"] = value;
            }
        
        }
        /// <summary>
        /// P AE enabled.
        /// </summary>
        public bool? PAEEnabled{
            get {
                return ManagementObject["PAEEnabled"] as bool?;
            }
            set {
                ManagementObject["PAEEnabled"] = value;
            }
        
        }
        /// <summary>
        /// Plus product id.
        /// </summary>
        public string PlusProductID{
            get {
                return ManagementObject["PlusProductID"] as string;
            }
            set {
                ManagementObject["PlusProductID"] = value;
            }
        
        }
        /// <summary>
        /// Plus product version.
        /// </summary>
        public string PlusVersionNumber{
            get {
                return ManagementObject["PlusVersionNumber"] as string;
            }
            set {
                ManagementObject["PlusVersionNumber"] = value;
            }
        
        }
        /// <summary>
        /// Portable operating system.
        /// </summary>
        public bool? PortableOperatingSystem{
            get {
                return ManagementObject["PortableOperatingSystem"] as bool?;
            }
            set {
                ManagementObject["PortableOperatingSystem"] = value;
            }
        
        }
        /// <summary>
        /// True for main OS.
        /// </summary>
        public bool? Primary{
            get {
                return ManagementObject["Primary"] as bool?;
            }
            set {
                ManagementObject["Primary"] = value;
            }
        
        }
        /// <summary>
        /// product type.
        /// </summary>
        public UInt32? ProductType{
            get {
                return ManagementObject["ProductType"] as UInt32?;
            }
            set {
                ManagementObject["ProductType"] = value;
            }
        
        }
        /// <summary>
        /// Registration user.
        /// </summary>
        public string RegisteredUser{
            get {
                return ManagementObject["RegisteredUser"] as string;
            }
            set {
                ManagementObject["RegisteredUser"] = value;
            }
        
        }
        /// <summary>
        /// Serial-number.
        /// </summary>
        public string SerialNumber{
            get {
                return ManagementObject["SerialNumber"] as string;
            }
            set {
                ManagementObject["SerialNumber"] = value;
            }
        
        }
        /// <summary>
        /// Service pack major version.
        /// </summary>
        public UInt32? ServicePackMajorVersion{
            get {
                // Uses the same UInt16 unboxing and widening as OSType. A ushort 3 is returned as
                // 3.
                return ManagementObject["ServicePackMajorVersion"] as UInt16?;
            }
            set {
                ManagementObject["ServicePackMajorVersion"] = value;
            }
        
        }
        /// <summary>
        /// Service pack minor version.
        /// </summary>
        public UInt32? ServicePackMinorVersion{
            get {
                // Reads exactly like ServicePackMajorVersion.
                return ManagementObject["ServicePackMinorVersion"] as UInt16?;
            }
            set {
                ManagementObject["ServicePackMinorVersion"] = value;
            }
        
        }
        /// <summary>
        /// Size stored in paging files.
        /// </summary>
        public UInt64? SizeStoredInPagingFiles{
            get {
                return ManagementObject["SizeStoredInPagingFiles"] as UInt64?;
            }
            set {
                ManagementObject["SizeStoredInPagingFiles"] = value;
            }
        
        }
        /// <summary>
        /// Status.
        /// </summary>
        public string Status{
            get {
                return ManagementObject["Status"] as string;
            }
            set {
                ManagementObject["Status"] = value;
            }
        
        }
        /// <summary>
        /// Suite mask.
        /// </summary>
        public UInt32? SuiteMask{
            get {
                return ManagementObject["SuiteMask"] as UInt32?;
            }
            set {
                ManagementObject["SuiteMask"] = value;
            }
        
        }
        /// <summary>
        /// System device.
        /// </summary>
        public string SystemDevice{
            get {
                return ManagementObject["SystemDevice"] as string;
            }
            set {
                ManagementObject["SystemDevice"] = value;
            }
        
        }
        /// <summary>
        /// System directory.
        /// </summary>
        public string SystemDirectory{
            get {
                return ManagementObject["SystemDirectory"] as string;
            }
            set {
                ManagementObject["SystemDirectory"] = value;
            }
        
        }
        /// <summary>
        /// System drive.
        /// </summary>
        public string SystemDrive{
            get {
                return ManagementObject["SystemDrive"] as string;
            }
            set {
                ManagementObject["SystemDrive"] = value;
            }
        
        }
        /// <summary>
        /// Total swap space size.
        /// </summary>
        public UInt64? TotalSwapSpaceSize{
            get {
                return ManagementObject["TotalSwapSpaceSize"] as UInt64?;
            }
            set {
                ManagementObject["TotalSwapSpaceSize"] = value;
            }
        
        }
        /// <summary>
        /// Total virtual memory size.
        /// </summary>
        public UInt64? TotalVirtualMemorySize{
            get {
                return ManagementObject["TotalVirtualMemorySize"] as UInt64?;
            }
            set {
                ManagementObject["TotalVirtualMemorySize"] = value;
            }
        
        }
        /// <summary>
        /// Total VisibleMemory size.
        /// </summary>
        public UInt64? TotalVisibleMemorySize{
            get {
                return ManagementObject["TotalVisibleMemorySize"] as UInt64?;
            }
            set {
                ManagementObject["TotalVisibleMemorySize"] = value;
            }
        
        }
        /// <summary>
        /// Version.
        /// </summary>
        public string Version{
            get {
                return ManagementObject["Version"] as string;
            }
            set {
                ManagementObject["Version"] = value;
            }
        
        }
        /// <summary>
        /// Windows directory.
        /// </summary>
        public string WindowsDirectory{
            get {
                return ManagementObject["WindowsDirectory"] as string;
            }
            set {
                ManagementObject["WindowsDirectory"] = value;
            }
        
        }
        /// <summary>
        /// Constructs the object from a ManagementObject
        /// </summary>
        public Win32_OperatingSystem(ManagementObject obj)
        {
            // Stores the reference without a null check. Every property and method dereferences
            // it, so a null obj makes each of them throw NullReferenceException on first use.
            ManagementObject = obj;
        }
        /// <summary>
        /// Enumerates all instances of the class on a computer
        /// </summary>
        public static IList<Win32_OperatingSystem> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // The list is returned even when no instance matches, so callers receive an empty list
            // rather than null.
            List<Win32_OperatingSystem> result = new List<Win32_OperatingSystem>();
            // Get a WMI management scope
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connecting before the query makes connection and access failures surface as
            // exceptions here, before any query runs. With the default computerName "." the scope
            // path is \\.\root\cimv2, the local machine.
            scope.Connect();
            var queryText = "select * from Win32_OperatingSystem";
            // The filter is appended verbatim after where. For example, filter "Primary = TRUE"
            // gives select * from Win32_OperatingSystem where Primary = TRUE, while a null or
            // empty filter leaves the query without a where clause.
            if (!string.IsNullOrEmpty(filter))
                queryText = queryText + " where " + filter;
            // execute WMI query
            ObjectQuery query = new ObjectQuery(queryText);
            // The using blocks dispose the searcher and the result collection once the loop ends.
            // The ManagementObject instances already wrapped stay referenced through the returned
            // list.
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query)) {
            // TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot, so the
            // default 20 gives a 20-minute timeout. It is set on the searcher's options after
            // Connect has already run.
            searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
            // convert result to a list
            using (var instances = searcher.Get()) {
            // The foreach casts each result to ManagementObject and wraps it one to one, in the
            // order the searcher returns them.
            foreach (ManagementObject obj in instances) {
                result.Add(new Win32_OperatingSystem(obj));
            }
            }
            }
            return result;
        }
        /// <summary>
        /// Reboots the operating system.
        /// </summary>
        public uint? Reboot(){
            // Fetches the in-parameter object that the instance's WMI class defines for the method
            // of this name.
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Reboot");

            // Runs the method on the same instance the properties read from, passing null options
            // so default invocation settings apply. A failure of the WMI call itself throws; the
            // method's own result code comes back in the out-parameter object.
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("Reboot", inParams, (InvokeMethodOptions)null);

            // Returns the result code unboxed as uint?, or null if ReturnValue is absent or boxed
            // as another type. Interpreting the code is left to the caller.
            return outParams["ReturnValue"] as uint?;
        
        }
        /// <summary>
        /// Shuts down.
        /// </summary>
        public uint? Shutdown(){
            // Uses the same three steps as Reboot: fetch the in-parameters, invoke the method on
            // this instance, and return ReturnValue.
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Shutdown");

            ManagementBaseObject outParams = ManagementObject.InvokeMethod("Shutdown", inParams, (InvokeMethodOptions)null);

            // Uses the same uint? unboxing of ReturnValue as Reboot, so null means no usable code
            // came back.
            return outParams["ReturnValue"] as uint?;
        
        }
        /// <summary>
        /// Shuts down the operating system.
        /// </summary>
        public uint? Win32Shutdown(int? Flags, int? Reserved){
            // Fetches the parameter object first, because the arguments are written into it by
            // name before the call.
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Win32Shutdown");

            // A null Flags or Reserved is stored as null in the in-parameter object, leaving that
            // parameter without a value for the call.
            inParams["Flags"] = Flags;
            inParams["Reserved"] = Reserved;
            // Invokes the method on this instance only. To act on several machines, call it on
            // each object from GetInstances.
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("Win32Shutdown", inParams, (InvokeMethodOptions)null);

            return outParams["ReturnValue"] as uint?;
        
        }
        /// <summary>
        /// Shuts down and keeps track of information as specified by the input parameters.
        /// </summary>
        public uint? Win32ShutdownTracker(string Comment, int? Flags, uint? ReasonCode, uint? Timeout){
            // Uses the same parameter-object pattern as Win32Shutdown, with four inputs instead of
            // two.
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Win32ShutdownTracker");

            // Each argument is copied into the in-parameter of the same name. A null argument is
            // stored as null rather than being skipped.
            inParams["Comment"] = Comment;
            inParams["Flags"] = Flags;
            inParams["ReasonCode"] = ReasonCode;
            // The Timeout value is passed through unchanged; no unit conversion happens on this
            // side.
            inParams["Timeout"] = Timeout;
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("Win32ShutdownTracker", inParams, (InvokeMethodOptions)null);

            // Returns the raw result code from the out-parameter object, or null if it is not
            // boxed as uint.
            return outParams["ReturnValue"] as uint?;
        
        }
        /// <summary>
        /// Sets the local date and time of the operating system.
        /// </summary>
        public uint? SetDateTime(string LocalDateTime){
            // Fetches the in-parameter object for SetDateTime, which takes a single LocalDateTime
            // input.
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetDateTime");

            // The string is passed through unchanged, so it must already be in the DMTF datetime
            // form that WMI expects. ManagementDateTimeConverter.ToDmtfDateTime can build such a
            // string from a DateTime.
            inParams["LocalDateTime"] = LocalDateTime;
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("SetDateTime", inParams, (InvokeMethodOptions)null);

            // Handles the result the same way as Reboot, returning the raw WMI result code or
            // null.
            return outParams["ReturnValue"] as uint?;
        
        }
    }
}
