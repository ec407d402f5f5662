namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Management;
    
    
    /// <summary>
    ///    The CIM class NamedJobObjectProcess links a criteria of the CIM class Win32ProcessStartupInformation to the CIM class NamedJobObject.
    /// </summary>
    public class Win32_NamedJobObjectProcess
    {
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        ///     Reference to NamedJobObject that the criteria applies to.
        /// </summary>
        public string Collection
        {
            get
            {
                return this.ManagementObject["Collection"] as string;
            }
            set
            {
                this.ManagementObject["Collection"] = value;
            }
        }
        
        /// <summary>
        ///     Reference to ProcessStartupInformation instance which represents a criteria.
        /// </summary>
        public string Member
        {
            get
            {
                return this.ManagementObject["Member"] as string;
            }
            set
            {
                this.ManagementObject["Member"] = value;
            }
        }
        
        public Win32_NamedJobObjectProcess(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        public static IList<Win32_NamedJobObjectProcess> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<Win32_NamedJobObjectProcess>();
            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();
            var managementObjectSearcher = new ManagementObjectSearcher(scope: managementScope, query: new ObjectQuery("select * from Win32_NamedJobObjectProcess" + (!string.IsNullOrEmpty(filter) ? " where " + filter : "")));
            managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach(ManagementObject instance in managementObjectSearcher.Get())
            {
                result.Add(new Win32_NamedJobObjectProcess(instance));
            }
            return result;
        }
    }
    /// <summary>
    ///     <para>
    ///         An association between a ManagedSystemElement and a PhysicalElement indicating the location of that 
    ///         element.
    ///     </para>
    ///     <para>
    ///         This class captures the concept of a ManagedElement being located relative to a PhysicalElement. It 
    ///         has richer semantic information than the LocationIndependent property for ManagedSystemElement.
    ///         ManagedSystemElement.LocationIndependent is Boolean-valued. That is, the system element is either location 
    ///         independent or it is located in a particular place. CIM_ElementLocation adds semantics to this model by 
    ///         indicating the element is specifically located within the designated physical element.
    ///     </para>
    /// </summary>
    public class CIM_PhysicalElementLocation
    {
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        ///     <para>
        ///         One of the related elements.
        ///     </para>
        /// </summary>
        public string Element
        {
            get
            {
                return this.ManagementObject["Element"] as string;
            }
            set
            {
                this.ManagementObject["Element"] = value;
            }
        }
        
        /// <summary>
        ///     <para>
        ///         The Location of the managed element referenced by the Element property
        ///     </para>
        /// </summary>
        public string PhysicalLocation
        {
            get
            {
                return this.ManagementObject["PhysicalLocation"] as string;
            }
            set
            {
                this.ManagementObject["PhysicalLocation"] = value;
            }
        }
        
        public CIM_PhysicalElementLocation(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        public static IList<CIM_PhysicalElementLocation> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<CIM_PhysicalElementLocation>();
            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();
            var managementObjectSearcher = new ManagementObjectSearcher(scope: managementScope, query: new ObjectQuery("select * from CIM_PhysicalElementLocation" + (!string.IsNullOrEmpty(filter) ? " where " + filter : "")));
            managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach(ManagementObject instance in managementObjectSearcher.Get())
            {
                result.Add(new CIM_PhysicalElementLocation(instance));
            }
            return result;
        }
    }
    /// <summary>
    ///     <para>
    ///         Privileges of a token.
    ///         The instance of this class represents the Win32 token object.
    ///     </para>
    ///     <para>
    ///         The Win32Token object represents an access token (commonly referred to as simply a token). A token is 
    ///         a protected kernel object containing information identifying the user, the user's groups, and the user's 
    ///         privileges. A token describes the security context of a process or thread.
    ///     </para>
    ///     <para>Following are some of the operations that can be performed on a token:</para>
    ///     <para>
    ///         You can open the token of process or thread with the GetTokenHandle method of the Win32Process or 
    ///         Win32Thread WMI object.
    ///     </para>
    ///     <para>
    ///         Identify the calling user and the user's privileges by using the GetCurrentProcessToken, and 
    ///         GetDomainSIDFromToken methods of the Win32Token WMI object.ASN.1
    ///     </para>
    ///     <para>
    ///         Access the user and the user's group associated with the thread or process by using the 
    ///         GetInformation method of the Win32Token WMI object.
    ///     </para>
    /// </summary>
    public class Win32_TokenPrivileges
    {
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        ///     <para>Number of entries in the Privileges property.</para>
        ///     <para>Array of privileges assigned to the token.</para>
        /// </summary>
        public uint? PrivilegeCount
        {
            get
            {
                return this.ManagementObject["PrivilegeCount"] as uint?;
            }
            set
            {
                this.ManagementObject["PrivilegeCount"] = value;
            }
        }
        
        public object[] Privileges
        {
            get
            {
                return this.ManagementObject["Privileges"] as object[];
            }
            set
            {
                this.ManagementObject["Privileges"] = value;
            }
        }
        
        public Win32_TokenPrivileges(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        public static IList<Win32_TokenPrivileges> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<Win32_TokenPrivileges>();
            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();
            var managementObjectSearcher = new ManagementObjectSearcher(scope: managementScope, query: new ObjectQuery("select * from Win32_TokenPrivileges" + (!string.IsNullOrEmpty(filter) ? " where " + filter : "")));
            managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach(ManagementObject instance in managementObjectSearcher.Get())
            {
                result.Add(new Win32_TokenPrivileges(instance));
            }
            return result;
        }
    }
    /// <summary>
    ///     <para>A labelled collection of managed system elements</para>
    /// </summary>
    public class CIM_CollectionOfMSEs
    {
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        ///     <para>A short textual description (one- line string) of the collection.</para>
        /// </summary>
        public string Caption
        {
            get
            {
                return this.ManagementObject["Caption"] as string;
            }
            set
            {
                this.ManagementObject["Caption"] = value;
            }
        }
        
        /// <summary>
        ///     <para>
        ///         The label or identifier of the collection which, if appropriate, may be applied as an attribute of 
        ///         each subordinate managed system element. In a CIM model, it is always valid to express associations of 
        ///         subordinate elements to this type.
        ///     </para>
        /// </summary>
        public string CollectionID
        {
            get
            {
                return this.ManagementObject["CollectionID"] as string;
            }
            set
            {
                this.ManagementObject["CollectionID"] = value;
            }
        }
        
        /// <summary>
        ///     <para>The description of the object.</para>
        /// </summary>
        public string Description
        {
            get
            {
                return this.ManagementObject["Description"] as string;
            }
            set
            {
                this.ManagementObject["Description"] = value;
            }
        }
        
        public CIM_CollectionOfMSEs(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        public static IList<CIM_CollectionOfMSEs> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<CIM_CollectionOfMSEs>();
            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();
            var managementObjectSearcher = new ManagementObjectSearcher(scope: managementScope, query: new ObjectQuery("select * from CIM_CollectionOfMSEs" + (!string.IsNullOrEmpty(filter) ? " where " + filter : "")));
            managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach(ManagementObject instance in managementObjectSearcher.Get())
            {
                result.Add(new CIM_CollectionOfMSEs(instance));
            }
            return result;
        }
    }
    /// <summary>
    ///     <para>
    ///         The CIM class CimNamedJobObject is a kernel section object, which has enhanced semantics for operating 
    ///         system jobs. Jobs group one or more processes, allowing the processes to be managed as a group 
    ///         (operations/limits are usually applied to the job itself, and then all processes in the job). Processes 
    ///         are put into a Job to be managed together. Each process started by a process in the Job is also added 
    ///         to the Job, unless the CREATE_BREAKAWAY_FROM_JOB flag is specified. A process cannot be assigned to 
    ///         multiple Jobs.
    ///     </para>
    /// </summary>
    public class Win32_NamedJobObject
    {
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        ///     <para>Describes the supported basic restrictions (not associated with the specific job).</para>
        /// </summary>
        public uint? BasicUIRestrictions
        {
            get
            {
                return this.ManagementObject["BasicUIRestrictions"] as uint?;
            }
            set
            {
                this.ManagementObject["BasicUIRestrictions"] = value;
            }
        }
        
        /// <summary>
        ///     <para>A short textual description (one- line string) of the collection.</para>
        /// </summary>
        public string Caption
        {
            get
            {
                return this.ManagementObject["Caption"] as string;
            }
            set
            {
                this.ManagementObject["Caption"] = value;
            }
        }
        
        /// <summary>
        ///     <para>
        ///         The label or identifier of the collection which, if appropriate, may be applied as an attribute of 
        ///         each subordinate managed system element. In a CIM model, it is always valid to express associations of 
        ///         subordinate elements to this type.
        ///     </para>
        /// </summary>
        public string CollectionID
        {
            get
            {
                return this.ManagementObject["CollectionID"] as string;
            }
            set
            {
                this.ManagementObject["CollectionID"] = value;
            }
        }
        
        /// <summary>
        ///     <para>The description of the object.</para>
        /// </summary>
        public string Description
        {
            get
            {
                return this.ManagementObject["Description"] as string;
            }
            set
            {
                this.ManagementObject["Description"] = value;
            }
        }
        
        public Win32_NamedJobObject(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        public static IList<Win32_NamedJobObject> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<Win32_NamedJobObject>();
            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();
            var managementObjectSearcher = new ManagementObjectSearcher(scope: managementScope, query: new ObjectQuery("select * from Win32_NamedJobObject" + (!string.IsNullOrEmpty(filter) ? " where " + filter : "")));
            managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach(ManagementObject instance in managementObjectSearcher.Get())
            {
                result.Add(new Win32_NamedJobObject(instance));
            }
            return result;
        }
    }
    /// <summary>
    ///     <para>
    ///         An association between a LogicalFile and a Directory (Unix- flavored OS) or Directory- 
    ///         like LogicalFile (Windows) that names the Directory as its parent tree.
    ///     </para>
    /// </summary>
    public class CIM_FromDirectorySpecification
    {
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        ///     <para>The LogicalFile whose directory is identified.</para>
        /// </summary>
        public string FileName
        {
            get
            {
                return this.ManagementObject["FileName"] as string;
            }
            set
            {
                this.ManagementObject["FileName"] = value;
            }
        }
        
        /// <summary>
        ///     <para>The Directory or Directory- like LogicalFile.</para>
        /// </summary>
        public string SourceDirectory
        {
            get
            {
                return this.ManagementObject["SourceDirectory"] as string;
            }
            set
            {
                this.ManagementObject["SourceDirectory"] = value;
            }
        }
        
        public CIM_FromDirectorySpecification(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        public static IList<CIM_FromDirectorySpecification> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<CIM_FromDirectorySpecification>();
            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();
            var managementObjectSearcher = new ManagementObjectSearcher(scope: managementScope, query: new ObjectQuery("select * from CIM_FromDirectorySpecification" + (!string.IsNullOrEmpty(filter) ? " where " + filter : "")));
            managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach(ManagementObject instance in managementObjectSearcher.Get())
            {
                result.Add(new CIM_FromDirectorySpecification(instance));
            }
            return result;
        }
    }
    /// <summary>
    ///     Represents any device on a computer system that appears as a device in Windows Device Manager.
    /// </summary>
    public class Win32_PnPDevice
    {
        public ManagementObject ManagementObject { get; set; }
        
        public string SameElement
        {
            get
            {
                return this.ManagementObject["SameElement"] as string;
            }
            set
            {
                this.ManagementObject["SameElement"] = value;
            }
        }
        
        public string SystemElement
        {
            get
            {
                return this.ManagementObject["SystemElement"] as string;
            }
            set
            {
                this.ManagementObject["SystemElement"] = value;
            }
        }
        
        public Win32_PnPDevice(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        public static IList<Win32_PnPDevice> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<Win32_PnPDevice>();
            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();
            var managementObjectSearcher = new ManagementObjectSearcher(scope: managementScope, query: new ObjectQuery("select * from Win32_PnPDevice" + (!string.IsNullOrEmpty(filter) ? " where " + filter : "")));
            managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach(ManagementObject instance in managementObjectSearcher.Get())
            {
                result.Add(new Win32_PnPDevice(instance));
            }
            return result;
        }
    }
    /// <summary>
    ///     <para>
    ///         This is an associative class to track error logs pertaining to Storage Extents. Since StorageExtent is an 
    ///         abstract class, this error log is anchored to the LogicalDevice upon which the StorageExtent resides. 
    ///         StorageError can be subclassed per the needs of implementations.
    ///     </para>
    /// </summary>
    public class CIM_StorageError
    {
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        ///     <para>The scoping device's CreationClassName.</para>
        /// </summary>
        public string DeviceCreationClassName
        {
            get
            {
                return this.ManagementObject["DeviceCreationClassName"] as string;
            }
            set
            {
                this.ManagementObject["DeviceCreationClassName"] = value;
            }
        }
        
        /// <summary>
        ///     <para>The scoping device's ID.</para>
        /// </summary>
        public string DeviceID
        {
            get
            {
                return this.ManagementObject["DeviceID"] as string;
            }
            set
            {
                this.ManagementObject["DeviceID"] = value;
            }
        }
        
        /// <summary>
        ///     <para>The only block (or last block) of the extent that has this error.</para>
        ///     <para>The unit of this address is in blocks.</para>
        /// </summary>
        public ulong? EndingAddress
        {
            get
            {
                return this.ManagementObject["EndingAddress"] as ulong?;
            }
            set
            {
                this.ManagementObject["EndingAddress"] = value;
            }
        }
        
        /// <summary>
        ///     <para>The first block (or only block) of the extent that has this error.</para>
        ///     <para>The unit of this address is in blocks.</para>
        /// </summary>
        public ulong? StartingAddress
        {
            get
            {
                return this.ManagementObject["StartingAddress"] as ulong?;
            }
            set
            {
                this.ManagementObject["StartingAddress"] = value;
            }
        }
        
        /// <summary>
        ///     <para>The scoping System's CreationClassName.</para>
        /// </summary>
        public string SystemCreationClassName
        {
            get
            {
                return this.ManagementObject["SystemCreationClassName"] as string;
            }
            set
            {
                this.ManagementObject["SystemCreationClassName"] = value;
            }
        }
        
        /// <summary>
        ///     <para>The scoping System's Name.</para>
        /// </summary>
        public string SystemName
        {
            get
            {
                return this.ManagementObject["SystemName"] as string;
            }
            set
            {
                this.ManagementObject["SystemName"] = value;
            }
        }
        
        public CIM_StorageError(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        public static IList<CIM_StorageError> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<CIM_StorageError>();
            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();
            var managementObjectSearcher = new ManagementObjectSearcher(scope: managementScope, query: new ObjectQuery("select * from CIM_StorageError" + (!string.IsNullOrEmpty(filter) ? " where " + filter : "")));
            managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach(ManagementObject instance in managementObjectSearcher.Get())
            {
                result.Add(new CIM_StorageError(instance));
            }
            return result;
        }
    }
    /// <summary>
    ///     <para>Check the new installed software against the database for the installed software</para>
    /// </summary>
    public class SMS_AI_InstalledSoftwareDupDetect
    {
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        ///     <para>The key value of EntryName</para>
        /// </summary>
        public string EntryNameKey
        {
            get
            {
                return this.ManagementObject["EntryNameKey"] as string;
            }
            set
            {
                this.ManagementObject["EntryNameKey"] = value;
            }
        }
        
        /// <summary>
        ///     <para>Software name 1</para>
        /// </summary>
        public string Software1
        {
            get
            {
                return this.ManagementObject["Software1"] as string;
            }
            set
            {
                this.ManagementObject["Software1"] = value;
            }
        }
        
        /// <summary>
        ///     <para>Software name 2</para>
        /// </summary>
        public string Software2
        {
            get
            {
                return this.ManagementObject["Software2"] as string;
            }
            set
            {
                this.ManagementObject["Software2"] = value;
            }
        }
        
        public SMS_AI_InstalledSoftwareDupDetect(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        public static IList<SMS_AI_InstalledSoftwareDupDetect> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<SMS_AI_InstalledSoftwareDupDetect>();
            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();
            var managementObjectSearcher = new ManagementObjectSearcher(scope: managementScope, query: new ObjectQuery("select * from SMS_AI_InstalledSoftwareDupDetect" + (!string.IsNullOrEmpty(filter) ? " where " + filter : "")));
            managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach(ManagementObject instance in managementObjectSearcher.Get())
            {
                result.Add(new SMS_AI_InstalledSoftwareDupDetect(instance));
            }
            return result;
        }
    }
    /// <summary>
    ///     <para>Association The SettingsCheck that should be associated with this service.</para>
    /// </summary>
    public class Win32_ServiceSpecificationService
    {
        public ManagementObject ManagementObject { get; set; }
        
        public string Check
        {
            get
            {
                return this.ManagementObject["Check"] as string;
            }
            set
            {
                this.ManagementObject["Check"] = value;
            }
        }
        
        public string Element
        {
            get
            {
                return this.ManagementObject["Element"] as string;
            }
            set
            {
                this.ManagementObject["Element"] = value;
            }
        }
        
        public Win32_ServiceSpecificationService(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        public static IList<Win32_ServiceSpecificationService> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<Win32_ServiceSpecificationService>();
            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();
            var managementObjectSearcher = new ManagementObjectSearcher(scope: managementScope, query: new ObjectQuery("select * from Win32_ServiceSpecificationService" + (!string.IsNullOrEmpty(filter) ? " where " + filter : "")));
            managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach(ManagementObject instance in managementObjectSearcher.Get())
            {
                result.Add(new Win32_ServiceSpecificationService(instance));
            }
            return result;
        }
    }
    /// <summary>
    ///     <para>Offline Files class that describes one single item (file or directory) within the item tree.</para>
    /// </summary>
    public class Win32_OfflineFilesItem
    {
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        ///     <para>
        ///         Change information. Eg. byte size = 0 means item will be reconciled by server leaving offline file 
        ///         intact.
        ///     </para>
        /// </summary>
        public object ChangeInfo
        {
            get
            {
                return this.ManagementObject["ChangeInfo"];
            }
            set
            {
                this.ManagementObject["ChangeInfo"] = value;
            }
        }
        
        /// <summary>
        ///     <para>Information about the connection status of the item.</para>
        /// </summary>
        public object ConnectionInfo
        {
            get
            {
                return this.ManagementObject["ConnectionInfo"];
            }
            set
            {
                this.ManagementObject["ConnectionInfo"] = value;
            }
        }
        
        /// <summary>
        ///     <para>Information about the dirty status of the item.</para>
        /// </summary>
        public object DirtyInfo
        {
            get
            {
                return this.ManagementObject["DirtyInfo"];
            }
            set
            {
                this.ManagementObject["DirtyInfo"] = value;
            }
        }
        
        /// <summary>
        ///     <para>Indicates whether the item is encrypted on the offline storage.</para>
        /// </summary>
        public bool? Encrypted
        {
            get
            {
                return this.ManagementObject["Encrypted"] as bool?;
            }
            set
            {
                this.ManagementObject["Encrypted"] = value;
            }
        }
        
        /// <summary>
        ///     <para>File information about the item.</para>
        /// </summary>
        public object FileSysInfo
        {
            get
            {
                return this.ManagementObject["FileSysInfo"];
            }
            set
            {
                this.ManagementObject["FileSysInfo"] = value;
            }
        }
        
        /// <summary>
        ///     <para>Name of the item</para>
        /// </summary>
        public string ItemName
        {
            get
            {
                return this.ManagementObject["ItemName"] as string;
            }
            set
            {
                this.ManagementObject["ItemName"] = value;
            }
        }
        
        /// <summary>
        ///     <para>Path of the item</para>
        /// </summary>
        public string ItemPath
        {
            get
            {
                return this.ManagementObject["ItemPath"] as string;
            }
            set
            {
                this.ManagementObject["ItemPath"] = value;
            }
        }
        
        /// <summary>
        ///     <para>Type of the item, possibly file or directory.</para>
        /// </summary>
        public uint? ItemType
        {
            get
            {
                return this.ManagementObject["ItemType"] as uint?;
            }
            set
            {
                this.ManagementObject["ItemType"] = value;
            }
        }
        
        /// <summary>
        ///     <para>Path of the parent item. Empty for top level items.</para>
        /// </summary>
        public string ParentItemPath
        {
            get
            {
                return this.ManagementObject["ParentItemPath"] as string;
            }
            set
            {
                this.ManagementObject["ParentItemPath"] = value;
            }
        }
        
        /// <summary>
        ///     <para>Pin information about the item</para>
        /// </summary>
        public object PinInfo
        {
            get
            {
                return this.ManagementObject["PinInfo"];
            }
            set
            {
                this.ManagementObject["PinInfo"] = value;
            }
        }
        
        /// <summary>
        ///     <para>Indicates that the item is stored in sparse format on the offline storage.</para>
        /// </summary>
        public bool? Sparse
        {
            get
            {
                return this.ManagementObject["Sparse"] as bool?;
            }
            set
            {
                this.ManagementObject["Sparse"] = value;
            }
        }
        
        /// <summary>
        ///     <para>Suspend information about the item.</para>
        /// </summary>
        public object SuspendInfo
        {
            get
            {
                return this.ManagementObject["SuspendInfo"];
            }
            set
            {
                this.ManagementObject["SuspendInfo"] = value;
            }
        }
        
        public Win32_OfflineFilesItem(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        public static IList<Win32_OfflineFilesItem> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<Win32_OfflineFilesItem>();
            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();
            var managementObjectSearcher = new ManagementObjectSearcher(scope: managementScope, query: new ObjectQuery("select * from Win32_OfflineFilesItem" + (!string.IsNullOrEmpty(filter) ? " where " + filter : "")));
            managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach(ManagementObject instance in managementObjectSearcher.Get())
            {
                result.Add(new Win32_OfflineFilesItem(instance));
            }
            return result;
        }
    }
    /// <summary>
    ///     <para>
    ///         Offline Files Background synchronizer class provides methods for the control 
    ///         and configuration of the Offline Files Background synchronizer.
    ///     </para>
    /// </summary>
    public class Win32_OfflineFilesBackgroundSync
    {
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        ///     <para>Background synchronization will include work offline shares.</para>
        /// </summary>
        public bool? BackgroundSyncWorkOfflineSharesEnabled
        {
            get
            {
                return this.ManagementObject["BackgroundSyncWorkOfflineSharesEnabled"] as bool?;
            }
            set
            {
                this.ManagementObject["BackgroundSyncWorkOfflineSharesEnabled"] = value;
            }
        }
        
        /// <summary>
        ///     <para>Duration in minutes from start time, which Background synchronization is in block out period.</para>
        /// </summary>
        public uint? BlockOutDurationMin
        {
            get
            {
                return this.ManagementObject["BlockOutDurationMin"] as uint?;
            }
            set
            {
                this.ManagementObject["BlockOutDurationMin"] = value;
            }
        }
        
        /// <summary>
        ///     <para>Start time in minutes after midnight for the Background synchronization block out period.</para>
        /// </summary>
        public uint? BlockOutStartTimeHoursMinutes
        {
            get
            {
                return this.ManagementObject["BlockOutStartTimeHoursMinutes"] as uint?;
            }
            set
            {
                this.ManagementObject["BlockOutStartTimeHoursMinutes"] = value;
            }
        }
        
        /// <summary>
        ///     <para>Maximum time between synchronizations in seconds.</para>
        /// </summary>
        public uint? MaxTimeBetweenSyncs
        {
            get
            {
                return this.ManagementObject["MaxTimeBetweenSyncs"] as uint?;
            }
            set
            {
                this.ManagementObject["MaxTimeBetweenSyncs"] = value;
            }
        }
        
        /// <summary>
        ///     <para>Time in seconds between synchronizations.</para>
        /// </summary>
        public uint? SyncInterval
        {
            get
            {
                return this.ManagementObject["SyncInterval"] as uint?;
            }
            set
            {
                this.ManagementObject["SyncInterval"] = value;
            }
        }
        
        /// <summary>
        ///     <para>Synchronization variance in percent, added to Background synchronization periods.</para>
        /// </summary>
        public uint? SyncVariance
        {
            get
            {
                return this.ManagementObject["SyncVariance"] as uint?;
            }
            set
            {
                this.ManagementObject["SyncVariance"] = value;
            }
        }
        
        public Win32_OfflineFilesBackgroundSync(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        public static IList<Win32_OfflineFilesBackgroundSync> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<Win32_OfflineFilesBackgroundSync>();
            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();
            var managementObjectSearcher = new ManagementObjectSearcher(scope: managementScope, query: new ObjectQuery("select * from Win32_OfflineFilesBackgroundSync" + (!string.IsNullOrEmpty(filter) ? " where " + filter : "")));
            managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach(ManagementObject instance in managementObjectSearcher.Get())
            {
                result.Add(new Win32_OfflineFilesBackgroundSync(instance));
            }
            return result;
        }
    }
    /// <summary>
    ///     <para>Share to its underlying directory</para>
    /// </summary>
    public class Win32_ShareToDirectory
    {
        public ManagementObject ManagementObject { get; set; }
        
        public string Share
        {
            get
            {
                return this.ManagementObject["Share"] as string;
            }
            set
            {
                this.ManagementObject["Share"] = value;
            }
        }
        
        public string SharedElement
        {
            get
            {
                return this.ManagementObject["SharedElement"] as string;
            }
            set
            {
                this.ManagementObject["SharedElement"] = value;
            }
        }
        
        public Win32_ShareToDirectory(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        public static IList<Win32_ShareToDirectory> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<Win32_ShareToDirectory>();
            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();
            var managementObjectSearcher = new ManagementObjectSearcher(scope: managementScope, query: new ObjectQuery("select * from Win32_ShareToDirectory" + (!string.IsNullOrEmpty(filter) ? " where " + filter : "")));
            managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach(ManagementObject instance in managementObjectSearcher.Get())
            {
                result.Add(new Win32_ShareToDirectory(instance));
            }
            return result;
        }
    }
    /// <summary>
    ///     <para>This class represents the logical memory configuration of a device.</para>
    /// </summary>
    public class CCM_LogicalMemoryConfiguration
    {
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        ///     <para>Specifies an unsigned integer value - Indicates the current available virtual memory in Kilobytes.</para>
        /// </summary>
        public ulong? AvailableVirtualMemory
        {
            get
            {
                return this.ManagementObject["AvailableVirtualMemory"] as ulong?;
            }
            set
            {
                this.ManagementObject["AvailableVirtualMemory"] = value;
            }
        }
        
        /// <summary>
        ///     <para>Specifies a string value - Indicates the name of the locical memory configuration.</para>
        /// </summary>
        public string Name
        {
            get
            {
                return this.ManagementObject["Name"] as string;
            }
            set
            {
                this.ManagementObject["Name"] = value;
            }
        }
        
        /// <summary>
        ///     <para>Specifies an unsigned integer value - Indicates the total page file space in Kilobytes.</para>
        /// </summary>
        public ulong? TotalPageFileSpace
        {
            get
            {
                return this.ManagementObject["TotalPageFileSpace"] as ulong?;
            }
            set
            {
                this.ManagementObject["TotalPageFileSpace"] = value;
            }
        }
        
        /// <summary>
        ///     <para>Specifies an unsigned integer value - Indicates the total physical memory in Kilobytes.</para>
        /// </summary>
        public ulong? TotalPhysicalMemory
        {
            get
            {
                return this.ManagementObject["TotalPhysicalMemory"] as ulong?;
            }
            set
            {
                this.ManagementObject["TotalPhysicalMemory"] = value;
            }
        }
        
        /// <summary>
        ///     <para>Specifies an unsigned integer value - Indicates the total virtual memory in Kilobytes.</para>
        /// </summary>
        public ulong? TotalVirtualMemory
        {
            get
            {
                return this.ManagementObject["TotalVirtualMemory"] as ulong?;
            }
            set
            {
                this.ManagementObject["TotalVirtualMemory"] = value;
            }
        }
        
        public CCM_LogicalMemoryConfiguration(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        public static IList<CCM_LogicalMemoryConfiguration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<CCM_LogicalMemoryConfiguration>();
            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();
            var managementObjectSearcher = new ManagementObjectSearcher(scope: managementScope, query: new ObjectQuery("select * from CCM_LogicalMemoryConfiguration" + (!string.IsNullOrEmpty(filter) ? " where " + filter : "")));
            managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach(ManagementObject instance in managementObjectSearcher.Get())
            {
                result.Add(new CCM_LogicalMemoryConfiguration(instance));
            }
            return result;
        }
    }
    /// <summary>
    ///     <para>Association The new version of this change (only got created if this change was a create or modify).}</para>
    /// </summary>
    public class Win32_SettingCheck
    {
        public ManagementObject ManagementObject { get; set; }
        
        public string Check
        {
            get
            {
                return this.ManagementObject["Check"] as string;
            }
            set
            {
                this.ManagementObject["Check"] = value;
            }
        }
        
        public string Setting
        {
            get
            {
                return this.ManagementObject["Setting"] as string;
            }
            set
            {
                this.ManagementObject["Setting"] = value;
            }
        }
        
        public Win32_SettingCheck(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        public static IList<Win32_SettingCheck> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<Win32_SettingCheck>();
            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();
            var managementObjectSearcher = new ManagementObjectSearcher(scope: managementScope, query: new ObjectQuery("select * from Win32_SettingCheck" + (!string.IsNullOrEmpty(filter) ? " where " + filter : "")));
            managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach(ManagementObject instance in managementObjectSearcher.Get())
            {
                result.Add(new Win32_SettingCheck(instance));
            }
            return result;
        }
    }
    /// <summary>
    ///     <para>Detects file installed by MSI.</para>
    /// </summary>
    public class Win32_PatchFile
    {
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        ///     <para>Reference to the SettingCheck that detects this file.</para>
        /// </summary>
        public string Check
        {
            get
            {
                return this.ManagementObject["Check"] as string;
            }
            set
            {
                this.ManagementObject["Check"] = value;
            }
        }
        
        /// <summary>
        ///     <para>Reference to the MSP product this file is installed by.</para>
        /// </summary>
        public string Setting
        {
            get
            {
                return this.ManagementObject["Setting"] as string;
            }
            set
            {
                this.ManagementObject["Setting"] = value;
            }
        }
        
        public Win32_PatchFile(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        public static IList<Win32_PatchFile> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<Win32_PatchFile>();
            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();
            var managementObjectSearcher = new ManagementObjectSearcher(scope: managementScope, query: new ObjectQuery("select * from Win32_PatchFile" + (!string.IsNullOrEmpty(filter) ? " where " + filter : "")));
            managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach(ManagementObject instance in managementObjectSearcher.Get())
            {
                result.Add(new Win32_PatchFile(instance));
            }
            return result;
        }
    }
}
