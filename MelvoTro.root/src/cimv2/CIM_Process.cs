using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class CIM_Process
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// The Caption property is a short textual description (one-line string) of the object.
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
        /// The creationClassName property indicates the name of the first concrete class in the inheritance chain used to instantiate the object. When used with the other key properties of the class, the property allows all instances of this class and its subclasses to be uniquely identified.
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
        /// The CreationDate property contains the start time of the process.
        /// </summary>
        public DateTime? CreationDate
        {
            get
            {
                if (ManagementObject["CreationDate"] != null)
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["CreationDate"] as string);
                else
                    return null;
            }
            set
            {
                ManagementObject["CreationDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }

        /// <summary>
        /// The CSCreationClassName property is the scoping ComputerSystem's CreationClassName. The value is the string "Win32_ComputerSystem" for instances of this class or its subclasses.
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
        /// The CSName property is the scoping ComputerSystem's Name property.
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
        /// The Description property provides a textual description of the object.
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
        /// The ExecutionState property contains a value describing this process current state.
        ///  Other is to be used when the state is known; but not listed here. Unknown is to be 
        ///  used when the state is not known. Ready process is not Running and is waiting to get a processor, for example.
        /// </summary>
        public uint? ExecutionState
        {
            get
            {
                return ManagementObject["ExecutionState"] as uint?;
            }
            set
            {
                ManagementObject["ExecutionState"] = value;
            }
        }

        /// <summary>
        /// The Handle property contains the unique identifier of the process, which might be used to attach to it.
        /// </summary>
        public string Handle
        {
            get
            {
                return ManagementObject["Handle"] as string;
            }
            set
            {
                ManagementObject["Handle"] = value;
            }
        }

        /// <summary>
        /// The Install Date property indicates when the object was installed. 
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
                ManagementObject["InstallDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }

        /// <summary>
        /// The KernelModeTime property contains the Kernel mode time of the process.
        /// </summary>
        public ulong? KernelModeTime
        {
            get
            {
                return ManagementObject["KernelModeTime"] as ulong?;
            }
            set
            {
                ManagementObject["KernelModeTime"] = value;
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
        /// The OSCreationClassName property is scoping name of OS's creation class. The value is the string "Win32_OperatingSystem" for instances of this class and its subclasses.
        /// </summary>
        public string OSCreationClassName
        {
            get
            {
                return ManagementObject["OSCreationClassName"] as string;
            }
            set
            {
                ManagementObject["OSCreationClassName"] = value;
            }
        }

        /// <summary>
        /// The OSName property is a uniqueness string of the OS that is the scoping entity.
        /// </summary>
        public string OSName
        {
            get
            {
                return ManagementObject["OSName"] as string;
            }
            set
            {
                ManagementObject["OSName"] = value;
            }
        }

        /// <summary>
        /// The Priority property contains the scheduling priority of the process. The higher the value, the higher the priority.
        /// </summary>		
        public uint? Priority
        {
            get
            {
                return ManagementObject["Priority"] as uint?;
            }
            set
            {
                ManagementObject["Priority"] = value;
            }
        }

        /// <summary>
        /// The Status property is a string indicating the current status of the object. 
        ///  Various operational and non-operational statuses can be defined.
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
        /// The TerminationDate property indicates the date the process was closed.
        /// </summary>
        public DateTime? TerminationDate
        {
            get
            {
                if (ManagementObject["TerminationDate"] != null)
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["TerminationDate"] as string);
                else
                    return null;
            }
            set
            {
                ManagementObject["TerminationDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }

        /// <summary>
        /// The UserModeTime property contains the amount of Time the process has executed in user mode.
        /// </summary>
        public ulong? UserModeTime
        {
            get
            {
                return ManagementObject["UserModeTime"] as ulong?;
            }
            set
            {
                ManagementObject["UserModeTime"] = value;
            }
        }

        /// <summary>
        /// The WorkingSetSize property contains the amount of memory that that is needed for a process to execute efficiently.
        /// </summary>	
        public ulong? WorkingSetSize
        {
            get
            {
                return ManagementObject["WorkingSetSize"] as ulong?;
            }
            set
            {
                ManagementObject["WorkingSetSize"] = value;
            }
        }

        public CIM_Process(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<CIM_Process> GetInstances(string computerName = ".",
                                                      string filter = "",
                                                      int connectTimeout = 20)
        {
            List<CIM_Process> retval = new List<CIM_Process>();
            ManagementScope m_scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            m_scope.Connect();

            string queryString = "select * from CIM_Process";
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
                        retval.Add(new CIM_Process(mobj));
                    }
                }
            }

            return retval;
        }
    }
}
