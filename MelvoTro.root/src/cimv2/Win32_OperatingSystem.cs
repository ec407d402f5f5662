using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_OperatingSystem
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// The boot device property indicates the disk drive from which the operating system booted.
        /// </summary>
        public string BootDevice
        {
            get
            {
                return ManagementObject["BootDevice"] as string;
            }
            set
            {
                ManagementObject["BootDevice"] = value;
            }
        }

        /// <summary>
        /// The BuildNumber property indicates the operating system's build number. 
        /// 
        /// http://www.windows-help.net/Windows_2000/Windows_2000_Build_Numbers_(List).html
        ///  http://www.windows-help.net/Windows_XP/XP_Build_number_Source_code_versions.html
        /// http://www.windows-help.net/Windows_Server_2003/Server_2003_build_numbering-for_hotfixes_and_service_packs.html
        /// http://www.windows-help.net/Vista/Vista_Build_Numbers_List.html
        /// </summary>
        public string BuildNumber
        {
            get
            {
                return ManagementObject["BuildNumber"] as string;
            }
            set
            {
                ManagementObject["BuildNumber"] = value;
            }
        }

        /// <summary>
        /// The BuildType property indicates the operating system build type.
        ///  Build type defines the code path of the build.
        ///  For example, free or checked. Checked builds include code required for debugging and are not for sale.
        ///  Free builds are for sale and do not contain debug code.
        /// </summary>
        public string BuildType
        {
            get
            {
                return ManagementObject["BuildType"] as string;
            }
            set
            {
                ManagementObject["BuildType"] = value;
            }
        }

        /// <summary>
        /// The Caption property contains a short description of the object (a one-line string).
        /// </summary>		
        public string Caption
        {
            get
            {
                return ManagementObject["Caption"] as string;
            }
            set
            {
                ManagementObject["Caption"] = value;
            }
        }

        /// <summary>
        /// The CodeSet property indicates the code page value the operating system uses to translate
        ///  strings for different languages. For example, 874 = Thai (Windows) and 1252 = Latin I (Windows).
        /// </summary>
        public string CodeSet
        {
            get
            {
                return ManagementObject["CodeSet"] as string;
            }
            set
            {
                ManagementObject["CodeSet"] = value;
            }
        }

        /// <summary>
        /// The CountryCode property indicates the code for the country/region that the operating system uses.
        ///  The values are based on international telephone dialing prefixes.
        ///  Examples of country codes are 1 for the U.S., 7 for the Russian Federation, and 9 for Turkey.
        /// </summary>
        public string CountryCode
        {
            get
            {
                return ManagementObject["CountryCode"] as string;
            }
            set
            {
                ManagementObject["CountryCode"] = value;
            }
        }

        /// <summary>
        /// CIM_OperatingSytem.CreationClassName = "Win32_OperatingSystem". 
        /// CIM_OperatingSytem.CSCreationClassName = CIM_ComputerSystem.CreationClassName
        ///  CIM_OperatingSytem.CSName = CIM_ComputerSystem.Name
        ///  CIM_OperatingSytem.Name = Win32_OperatingSystem.Name
        /// </summary>
        public string CreationClassName
        {
            get
            {
                return ManagementObject["CreationClassName"] as string;
            }
            set
            {
                ManagementObject["CreationClassName"] = value;
            }
        }

        /// <summary>
        /// The CSCreationClassName property indicates the creation class name of the scoping computer system.
        /// </summary>		
        public string CSCreationClassName
        {
            get
            {
                return ManagementObject["CSCreationClassName"] as string;
            }
            set
            {
                ManagementObject["CSCreationClassName"] = value;
            }
        }

        /// <summary>
        /// The CSDVersion property indicates the last service pack installed on the operating system. 
        ///  If a service pack has never been installed; this property contains a NULL string.
        /// </summary>
        public string CSDVersion
        {
            get
            {
                return ManagementObject["CSDVersion"] as string;
            }
            set
            {
                ManagementObject["CSDVersion"] = value;
            }
        }

        /// <summary>
        /// The CSName property indicates the host name of the computer.
        /// </summary>	
        public string CSName
        {
            get
            {
                return ManagementObject["CSName"] as string;
            }
            set
            {
                ManagementObject["CSName"] = value;
            }
        }

        /// <summary>
        /// The CurrentTimeZone property indicates the number of minutes the  
        /// local time is offset from Coordinated Universal Time (UTC). 
        /// </summary>
        public int? CurrentTimeZone
        {
            get
            {
                return ManagementObject["CurrentTimeZone"] as short?;
            }
            set
            {
                ManagementObject["CurrentTimeZone"] = value;
            }
        }

        /// <summary>
        /// The DataExecutionPrevention_32BitApplications property indicates whether Data Execution Prevention (DEP) is
        ///  enabled for 32-bit applications on a 64 bit operating system.
        /// </summary>
        public bool? DataExecutionPrevention_32BitApplications
        {
            get
            {
                return ManagementObject["DataExecutionPrevention_32BitApplications"] as bool?;
            }
            set
            {
                ManagementObject["DataExecutionPrevention_32BitApplications"] = value;
            }
        }

        /// <summary>
        /// The DataExecutionPrevention_Available property indicates whether DEP is available for the system and 
        /// enabled at the kernel.
        /// </summary>
        public bool? DataExecutionPrevention_Available
        {
            get
            {
                return ManagementObject["DataExecutionPrevention_Available"] as bool?;
            }
            set
            {
                ManagementObject["DataExecutionPrevention_Available"] = value;
            }
        }

        /// <summary>
        /// The DataExecutionPrevention_Drivers property indicates whether DEP is enabled for device drivers.
        /// </summary>
        public bool? DataExecutionPrevention_Drivers
        {
            get
            {
                return ManagementObject["DataExecutionPrevention_Drivers"] as bool?;
            }
            set
            {
                ManagementObject["DataExecutionPrevention_Drivers"] = value;
            }
        }

        /// <summary>
        /// The DataExecutionPrevention_SupportPolicy property indicates the DEP mode set for the system
        /// </summary>
        public byte? DataExecutionPrevention_SupportPolicy
        {
            get
            {
                return ManagementObject["DataExecutionPrevention_SupportPolicy"] as byte?;
            }
            set
            {
                ManagementObject["DataExecutionPrevention_SupportPolicy"] = value;
            }
        }

        /// <summary>
        /// The Debug property indicates whether the operating system is a debug build 
        /// (if the property value is TRUE). 
        /// If not; then the operating system is a retail build (the property value is FALSE).
        /// </summary>
        public bool? Debug
        {
            get
            {
                return ManagementObject["Debug"] as bool?;
            }
            set
            {
                ManagementObject["Debug"] = value;
            }
        }

        /// <summary>
        /// The Description property is provided as a description of the object.	
        /// </summary>
        public string Description
        {
            get
            {
                return ManagementObject["Description"] as string;
            }
            set
            {
                ManagementObject["Description"] = value;
            }
        }

        /// <summary>
        /// If true; the operating system is a distributed operating system; which 
        ///  takes advantage of multiple network nodes to improve performance through concurrent processing. 
        ///  If false; the property indicates a single computer. 
        /// </summary>
        public bool? Distributed
        {
            get
            {
                return ManagementObject["Distributed"] as bool?;
            }
            set
            {
                ManagementObject["Distributed"] = value;
            }
        }

        /// <summary>
        /// The EncryptionLevel property indicates the encryption level used for secure transactions,
        ///  for example 40-bit, 128-bit or n-bit.
        /// </summary>
        public uint? EncryptionLevel
        {
            get
            {
                return ManagementObject["EncryptionLevel"] as uint?;
            }
            set
            {
                ManagementObject["EncryptionLevel"] = value;
            }
        }

        /// <summary>
        /// The ForegroundApplicationBoost enumeration specifies whether the operating system provides extra time quantum to the foreground application. 
        /// </summary>
        public byte? ForegroundApplicationBoost
        {
            get
            {
                return ManagementObject["ForegroundApplicationBoost"] as byte?;
            }
            set
            {
                ManagementObject["ForegroundApplicationBoost"] = value;
            }
        }

        /// <summary>
        /// The FreePhysicalMemory property indicates the number of kilobytes of physical memory currently 
        /// unused and available.
        /// </summary>
        public ulong? FreePhysicalMemory
        {
            get
            {
                return ManagementObject["FreePhysicalMemory"] as ulong?;
            }
            set
            {
                ManagementObject["FreePhysicalMemory"] = value;
            }
        }

        /// <summary>
        /// The FreeSpaceInPagingFiles property indicates the number of kilobytes that are unused in paging files.
        /// </summary>
        public ulong? FreeSpaceInPagingFiles
        {
            get
            {
                return ManagementObject["FreeSpaceInPagingFiles"] as ulong?;
            }
            set
            {
                ManagementObject["FreeSpaceInPagingFiles"] = value;
            }
        }

        /// <summary>
        /// The FreeVirtualMemory property indicates the number of kilobytes of virtual memory that are now unused and available.
        /// </summary>
        public ulong? FreeVirtualMemory
        {
            get
            {
                return ManagementObject["FreeVirtualMemory"] as ulong?;
            }
            set
            {
                ManagementObject["FreeVirtualMemory"] = value;
            }
        }

        /// <summary>
        /// The InstallDate property indicates when the object was installed. 
        /// Lack of a value does not indicate that the object is not installed.
        /// </summary>	
        public DateTime? InstallDate
        {
            get
            {
                if (ManagementObject["InstallDate"] != null)
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
                else
                    return null;
            }
            set
            {
                ManagementObject["InstallDate"] = value;
            }
        }


        /// <summary>
        /// The LargeSystemCache property indicates whether memory usage is optimized
        /// for applications (0) or for system performance (1).
        /// </summary>
        public uint? LargeSystemCache
        {
            get
            {
                return ManagementObject["LargeSystemCache"] as uint?;
            }
            set
            {
                ManagementObject["LargeSystemCache"] = value;
            }
        }

        /// <summary>
        /// The LastBootUpTime property indicates when the operating system was last started. 
        /// </summary>	
        public DateTime? LastBootUpTime
        {
            get
            {
                if (ManagementObject["LastBootUpTime"] != null)
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["LastBootUpTime"] as string);
                else
                    return null;
            }
            set
            {
                ManagementObject["LastBootUpTime"] = value;
            }
        }

        /// <summary>
        /// The LocalDateTime property indicates the operating systems local date and time 
        /// of the day.
        /// </summary>	
        public DateTime? LocalDateTime
        {
            get
            {
                if (ManagementObject["LocalDateTime"] != null)
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["LocalDateTime"] as string);
                else
                    return null;
            }
            set
            {
                ManagementObject["LocalDateTime"] = value;
            }
        }

        /// <summary>
        /// The Locale property indicates the language identifier used by the operating system,
        /// for example 0409 for US English.
        /// </summary>
        public string Locale
        {
            get
            {
                return ManagementObject["Locale"] as string;
            }
            set
            {
                ManagementObject["Locale"] = value;
            }
        }

        /// <summary>
        /// The Manufacturer property contains the name of the operating system's creator.
        /// The value Microsoft Corporation should be present for all operating systems that are manufactured by Microsoft
        /// </summary>
        public string Manufacturer
        {
            get
            {
                return ManagementObject["Manufacturer"] as string;
            }
            set
            {
                ManagementObject["Manufacturer"] = value;
            }
        }

        /// <summary>
        /// The MaxNumberOfProcesses property indicates the maximum number of process contexts the operating system can support.
        ///  The default value of 4294967295 (0xFFFFFFFF) for this property means no limit.
        /// </summary>
        public uint? MaxNumberOfProcesses
        {
            get
            {
                return ManagementObject["MaxNumberOfProcesses"] as uint?;
            }
            set
            {
                ManagementObject["MaxNumberOfProcesses"] = value;
            }
        }

        /// <summary>
        /// The MaxProcessMemorySize property indicates the maximum number of KBytes of memory that can be allocated to a process.
        /// </summary>
        public ulong? MaxProcessMemorySize
        {
            get
            {
                return ManagementObject["MaxProcessMemorySize"] as ulong?;
            }
            set
            {
                ManagementObject["MaxProcessMemorySize"] = value;
            }
        }

        /// <summary>
        /// The MUILanguages property indicates the language versions of the operating system that are installed.
        /// </summary>
        public string[] MUILanguages
        {
            get
            {
                return ManagementObject["MUILanguages"] as string[];
            }
            set
            {
                ManagementObject["MUILanguages"] = value;
            }
        }

        /// <summary>
        /// The Name property defines the label by which the object is known. 
        /// When subclassed; the property can be overridden to be a key property.
        /// </summary>	
        public string Name
        {
            get
            {
                return ManagementObject["Name"] as string;
            }
            set
            {
                ManagementObject["Name"] = value;
            }
        }

        /// <summary>
        /// The NumberOfLicensedUsers property specifies the number of user licenses for the operating system.
        /// </summary>
        public uint? NumberOfLicensedUsers
        {
            get
            {
                return ManagementObject["NumberOfLicensedUsers"] as uint?;
            }
            set
            {
                ManagementObject["NumberOfLicensedUsers"] = value;
            }
        }

        /// <summary>
        /// The NumberOfProcesses property indicates the number of process contexts currently loaded or running on the operating system.
        /// </summary>
        public uint? NumberOfProcesses
        {
            get
            {
                return ManagementObject["NumberOfProcesses"] as uint?;
            }
            set
            {
                ManagementObject["NumberOfProcesses"] = value;
            }
        }

        /// <summary>
        /// The NumberOfUsers property indicates the number of user sessions for which the operating system is storing state information currently.
        /// </summary>
        public uint? NumberOfUsers
        {
            get
            {
                return ManagementObject["NumberOfUsers"] as uint?;
            }
            set
            {
                ManagementObject["NumberOfUsers"] = value;
            }
        }

        /// <summary>
        /// The OperatingSystemSKU property specifies the specific instance of the Windows product.
        /// </summary>
        public uint? OperatingSystemSKU
        {
            get
            {
                return ManagementObject["OperatingSystemSKU"] as uint?;
            }
            set
            {
                ManagementObject["OperatingSystemSKU"] = value;
            }
        }

        /// <summary>
        /// The Organization property contains the name of the organization to which the registered user of the operating system belongs.
        /// </summary>
        public string Organization
        {
            get
            {
                return ManagementObject["Organization"] as string;
            }
            set
            {
                ManagementObject["Organization"] = value;
            }
        }

        /// <summary>
        /// The OSArchitecture property indicates the architecture of the operating system's instruction set; 
        /// for example; '64-bit' or '32-bit' or a manufacturer-specific identifier. 
        /// Because ports of Windows to other processors are possible; this property might indicate one of them. 
        /// Standardized values will be defined for Windows; but any string value 
        /// is legal in case hardware manufacturers or other parties port Windows to
        /// their own or other platforms. 
        /// </summary>
        public string OSArchitecture
        {
            get
            {
                return ManagementObject["OSArchitecture"] as string;
            }
            set
            {
                ManagementObject["OSArchitecture"] = value;
            }
        }

        /// <summary>
        /// The OSLanguage property indicates the language version of the operating system installed. Multilingual
        ///  versions of the operating system are possible. Language codes are defined by Microsoft and are a  
        ///  subset of the codes published by ISO.
        /// </summary>	
        public uint? OSLanguage
        {
            get
            {
                return ManagementObject["OSLanguage"] as uint?;
            }
            set
            {
                ManagementObject["OSLanguage"] = value;
            }
        }

        /// <summary>
        /// The OSProductSuite property indicates the installed Windows product(s). 
        /// More than one product might be installed if the product suite allows it.
        ///  Only Windows Server editions are currently defined to support this property. 
        /// </summary>
        public uint? OSProductSuite
        {
            get
            {
                return ManagementObject["OSProductSuite"] as uint?;
            }
            set
            {
                ManagementObject["OSProductSuite"] = value;
            }
        }

        /// <summary>
        /// The OSType property indicates the type of the operating system, for example 18 for Windows NT based systems.
        /// </summary>
        public uint? OSType
        {
            get
            {
                return ManagementObject["OSType"] as ushort?;
            }
            set
            {
                ManagementObject["OSType"] = value;
            }
        }

        /// <summary>
        /// The OtherTypeDescription property provides additional information that is useful in 
        /// identifying the operating system's type, 
        /// in particular when OSType is 1 (Other). 
        /// </summary>
        public string OtherTypeDescription
        {
            get
            {
                return ManagementObject["OtherTypeDescription"] as string;
            }
            set
            {
                ManagementObject["OtherTypeDescription"] = value;
            }
        }

        /// <summary>
        /// The PAEEnabled property indicates whether a computer with an x86 processor is running in Physical Address Extension (PAE) mode. PAE mode allows the processor to use physical address space greater than 4 GB (for example; 64 GB).
        /// </summary>
        public bool? PAEEnabled
        {
            get
            {
                return ManagementObject["PAEEnabled"] as bool?;
            }
            set
            {
                ManagementObject["PAEEnabled"] = value;
            }
        }

        /// <summary>
        /// The PlusProductID property indicates the product identifier of the Windows Plus! enhancement software, if installed.
        /// </summary>
        public string PlusProductID
        {
            get
            {
                return ManagementObject["PlusProductID"] as string;
            }
            set
            {
                ManagementObject["PlusProductID"] = value;
            }
        }

        /// <summary>
        /// The PlusVersionNumber property indicates the version of the Windows Plus! enhancement software, if installed.
        /// </summary>
        public string PlusVersionNumber
        {
            get
            {
                return ManagementObject["PlusVersionNumber"] as string;
            }
            set
            {
                ManagementObject["PlusVersionNumber"] = value;
            }
        }

        /// <summary>
        /// The PortableOperatingSystem property indicates whether the operating system is a portable operating system (most commonly; if it is booted from a USB drive).
        /// </summary>
        public bool? PortableOperatingSystem
        {
            get
            {
                return ManagementObject["PortableOperatingSystem"] as bool?;
            }
            set
            {
                ManagementObject["PortableOperatingSystem"] = value;
            }
        }

        /// <summary>
        /// The Primary property indicates whether the operating system is the primary operating system on a multiboot machine.
        /// </summary>
        public bool? Primary
        {
            get
            {
                return ManagementObject["Primary"] as bool?;
            }
            set
            {
                ManagementObject["Primary"] = value;
            }
        }

        /// <summary>
        /// The ProductType property indicates the product's type; for example; if it is a workstation; 
        /// domain controller; or server.
        /// </summary>
        public uint? ProductType
        {
            get
            {
                return ManagementObject["ProductType"] as uint?;
            }
            set
            {
                ManagementObject["ProductType"] = value;
            }
        }

        /// <summary>
        /// The RegisteredUser property indicates the name of the registered user of the operating system.
        /// </summary>
        public string RegisteredUser
        {
            get
            {
                return ManagementObject["RegisteredUser"] as string;
            }
            set
            {
                ManagementObject["RegisteredUser"] = value;
            }
        }

        /// <summary>
        /// The SerialNumber property contains the product serial identification number. 
        /// </summary>
        public string SerialNumber
        {
            get
            {
                return ManagementObject["SerialNumber"] as string;
            }
            set
            {
                ManagementObject["SerialNumber"] = value;
            }
        }

        /// <summary>
        /// The ServicePackMajorVersion property indicates the major version number of the latest servicing software for the
        ///  operating system.
        /// </summary>
        public uint? ServicePackMajorVersion
        {
            get
            {
                return ManagementObject["ServicePackMajorVersion"] as ushort?;
            }
            set
            {
                ManagementObject["ServicePackMajorVersion"] = value;
            }
        }

        /// <summary>
        /// The ServicePackMinorVersion property indicates the minor version number of the latest servicing software for the operating system.
        /// </summary>
        public uint? ServicePackMinorVersion
        {
            get
            {
                return ManagementObject["ServicePackMinorVersion"] as ushort?;
            }
            set
            {
                ManagementObject["ServicePackMinorVersion"] = value;
            }
        }

        /// <summary>
        /// The SizeStoredInPagingFiles property indicates the total number of kilobytes that can be stored 
        /// in the operating system paging files. 0 (zero) indicates that there are no paging files. 
        /// Be aware that this number does not represent the actual physical size of the paging file on disk.
        /// </summary>
        public ulong? SizeStoredInPagingFiles
        {
            get
            {
                return ManagementObject["SizeStoredInPagingFiles"] as ulong?;
            }
            set
            {
                ManagementObject["SizeStoredInPagingFiles"] = value;
            }
        }

        /// <summary>
        /// The Status property is a string indicating the current status of the object. 
        /// Exceptional conditions are those that should be 
        /// reported to administrative personnel for investigation;
        /// for example; "Stressed"; "Predictive Failure"; 
        /// or "Non-recoverable Error."
        /// </summary>
        public string Status
        {
            get
            {
                return ManagementObject["Status"] as string;
            }
            set
            {
                ManagementObject["Status"] = value;
            }
        }

        /// <summary>
        /// The SuiteMask property identifies which of the Windows server products are installed.
        /// </summary>
        public uint? SuiteMask
        {
            get
            {
                return ManagementObject["SuiteMask"] as uint?;
            }
            set
            {
                ManagementObject["SuiteMask"] = value;
            }
        }

        /// <summary>
        /// The SystemDevice property indicates the physical disk partition on which the operating system 
        /// is installed. 
        /// </summary>
        public string SystemDevice
        {
            get
            {
                return ManagementObject["SystemDevice"] as string;
            }
            set
            {
                ManagementObject["SystemDevice"] = value;
            }
        }

        /// <summary>
        /// The SystemDirectory property indicates the system directory of the operating system. 
        /// The system directory contains the Kernel; User; and other DLL files. 
        /// The directory can be located on any drive and might be read-only.
        /// </summary>
        public string SystemDirectory
        {
            get
            {
                return ManagementObject["SystemDirectory"] as string;
            }
            set
            {
                ManagementObject["SystemDirectory"] = value;
            }
        }

        /// <summary>
        /// The SystemDrive property indicates the drive letter of the volume holding the operating
        ///  system (this might not be the boot drive). 
        /// Typically this value is C:, depending on
        ///  the installation configuration.
        /// </summary>
        public string SystemDrive
        {
            get
            {
                return ManagementObject["SystemDrive"] as string;
            }
            set
            {
                ManagementObject["SystemDrive"] = value;
            }
        }

        /// <summary>
        /// The TotalSwapSpaceSize property indicates the total swap space in kilobytes available for operating systems 
        /// that implement virtual memory. This 
        /// property may be null if swap space is not distinguished from paging files. 
        /// </summary>
        public ulong? TotalSwapSpaceSize
        {
            get
            {
                return ManagementObject["TotalSwapSpaceSize"] as ulong?;
            }
            set
            {
                ManagementObject["TotalSwapSpaceSize"] = value;
            }
        }

        /// <summary>
        /// The TotalVirtualMemorySize property indicates the number of kilobytes of virtual memory that 
        /// are; or could be; mapped into the operating system's memory.
        /// </summary>
        public ulong? TotalVirtualMemorySize
        {
            get
            {
                return ManagementObject["TotalVirtualMemorySize"] as ulong?;
            }
            set
            {
                ManagementObject["TotalVirtualMemorySize"] = value;
            }
        }

        /// <summary>
        /// The TotalVisibleMemorySize property indicates the total amount of physical memory available to the operating 
        /// system. This property does not necessarily represent the amount of physical memory installed in the computer. 
        /// For example; some memory is reserved based on the 
        /// hardware configuration.
        /// </summary>
        public ulong? TotalVisibleMemorySize
        {
            get
            {
                return ManagementObject["TotalVisibleMemorySize"] as ulong?;
            }
            set
            {
                ManagementObject["TotalVisibleMemorySize"] = value;
            }
        }

        /// <summary>
        /// The Version property indicates the version number of the operating system. The 
        /// format of the Version property is nn.nn.nn where:
        /// Version Format
        /// Microsoft Windows 2000: 5.0.nn.
        /// Microsoft Windows XP: 5.1.nn
        /// Microsoft Windows Server 2003: 5.2.nn
        /// Microsoft Windows Vista: 6.0.nn
        /// Microsoft Windows Server 2008: 6.0.nn
        /// </summary>
        public string Version
        {
            get
            {
                return ManagementObject["Version"] as string;
            }
            set
            {
                ManagementObject["Version"] = value;
            }
        }

        /// <summary>
        ///  The WindowsDirectory property indicates the windows directory of the operating system. 
        ///  The Windows directory contains the Windows explorer; help files; and other 
        ///  files. The directory can be located on any drive and might be read-only.
        /// </summary>
        public string WindowsDirectory
        {
            get
            {
                return ManagementObject["WindowsDirectory"] as string;
            }
            set
            {
                ManagementObject["WindowsDirectory"] = value;
            }
        }

        public Win32_OperatingSystem(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<Win32_OperatingSystem> GetInstances(string computerName = ".",
                                                                string filter = "",
                                                                int connectTimeout = 20)
        {
            List<Win32_OperatingSystem> retval = new List<Win32_OperatingSystem>();
            ManagementScope m_scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            m_scope.Connect();

            string queryString = "select * from Win32_OperatingSystem";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }
            ObjectQuery query1 = new ObjectQuery(queryString);

            using (ManagementObjectSearcher searcher1 = new ManagementObjectSearcher(m_scope, query1))
            {
                TimeSpan ts = new TimeSpan(0, connectTimeout, 0);
                searcher1.Options.Timeout = ts;
                using (ManagementObjectCollection results = searcher1.Get())
                {
                    foreach (ManagementObject mobj in results)
                    {
                        retval.Add(new Win32_OperatingSystem(mobj));
                    }
                }
            }

            return retval;
        }

        /// <summary>
        /// Shuts down and then restarts the machine
        /// </summary>
        public uint? Reboot()
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Reboot");

            ManagementBaseObject outParams = ManagementObject.InvokeMethod("Reboot", inParams, null);
            var retval = outParams["ReturnValue"] as uint?;

            return retval;
        }

        /// <summary>
        /// stops the machine without rebooting
        /// </summary>
        public uint? Shutdown()
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Shutdown");

            ManagementBaseObject outParams = ManagementObject.InvokeMethod("Shutdown", inParams, null);
            var retval = outParams["ReturnValue"] as uint?;

            return retval;
        }

        public uint? Win32Shutdown(int? Flags,
                                   int? Reserved)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Win32Shutdown");
            inParams["Flags"] = Flags;
            inParams["Reserved"] = Reserved;

            ManagementBaseObject outParams = ManagementObject.InvokeMethod("Win32Shutdown", inParams, null);
            var retval = outParams["ReturnValue"] as uint?;

            return retval;
        }

        public uint? Win32ShutdownTracker(string Comment,
                                          int? Flags,
                                          uint? ReasonCode,
                                          uint? Timeout)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Win32ShutdownTracker");
            inParams["Comment"] = Comment;
            inParams["Flags"] = Flags;
            inParams["ReasonCode"] = ReasonCode;
            inParams["Timeout"] = Timeout;

            ManagementBaseObject outParams = ManagementObject.InvokeMethod("Win32ShutdownTracker", inParams, null);
            var retval = outParams["ReturnValue"] as uint?;

            return retval;
        }

        public uint? SetDateTime(string LocalDateTime)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetDateTime");
            inParams["LocalDateTime"] = LocalDateTime;

            ManagementBaseObject outParams = ManagementObject.InvokeMethod("SetDateTime", inParams, null);
            var retval = outParams["ReturnValue"] as uint?;

            return retval;
        }
    }
}
