using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// CIM_OSVersionCheck
    /// </summary>
    public class CIM_OSVersionCheck
    {
        /// <summary>
        /// The <see cref="System.Management.ManagementObject"/> represented as this class.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// <para>Short textual description (one- line string) of the object.</para>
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
        /// <para>Unique string that distinguishes the check from other instances of SoftwareElementChecks created for the same SoftwareElement. </para>
        /// </summary>
        public string CheckID
        { 
            get
            {
                return ManagementObject["CheckID"] as string;
            }
            set
            {
                ManagementObject["CheckID"] = value;
            }
        }

        /// <summary>
        /// <para>Indicates whether to check for this condition. If True, enforce check. If False, ignore check.</para>
        /// </summary>
        public bool? CheckMode
        { 
            get
            {
                return ManagementObject["CheckMode"] as bool?;
            }
            set
            {
                ManagementObject["CheckMode"] = value;
            }
        }

        /// <summary>
        /// <para>Textual description of the object.</para>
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
        /// <para>Maximum OS version that satisfies this check.</para>
        /// </summary>
        public string MaximumVersion
        { 
            get
            {
                return ManagementObject["MaximumVersion"] as string;
            }
            set
            {
                ManagementObject["MaximumVersion"] = value;
            }
        }

        /// <summary>
        /// <para>Minimum OS version that satisfies this check.</para>
        /// </summary>
        public string MinimumVersion
        { 
            get
            {
                return ManagementObject["MinimumVersion"] as string;
            }
            set
            {
                ManagementObject["MinimumVersion"] = value;
            }
        }

        /// <summary>
        /// <para>The inherited Name serves as key of an instance in a WBEM system.</para>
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
        /// <para>Label by which the object is known.</para>
        /// </summary>
        public string SoftwareElementID
        { 
            get
            {
                return ManagementObject["SoftwareElementID"] as string;
            }
            set
            {
                ManagementObject["SoftwareElementID"] = value;
            }
        }

        /// <summary>
        /// <para>State of the software element.</para><para>Values: </para><para>"Deployable" (0), "Installable", "Executable", "Running"</para>
        /// </summary>
        public uint? SoftwareElementState
        { 
            get
            {
                return ManagementObject["SoftwareElementState"] as uint?;
            }
            set
            {
                ManagementObject["SoftwareElementState"] = value;
            }
        }

        /// <summary>
        /// <para>Operating system for which this software element is targeted. For more information, see CIM_SoftwareElement.TargetOperatingSystem.</para><para>Values: </para><para>"Unknown" (0), "Other", "MACOS", "ATTUNIX", "DGUX", "DECNT", "Tru64_UNIX", "Open_VMS", "HPUX", "AIX", "MVS", "OS400", "OS/2", "JavaVM", "MSDOS", "WIN3x", "WIN95", "WIN98", "WINNT", "WINCE", "NCR3000", "NetWare", "OSF", "DC/OS", "Reliant_UNIX", "SCO_UnixWare", "SCO_OpenServer", "Sequent", "IRIX", "Solaris", "SunOS", "U6000", "ASERIES", "HP_NonStop", "HP_NonStop_G_Series", "ThreadX"</para>
        /// </summary>
        public uint? TargetOperatingSystem
        { 
            get
            {
                return ManagementObject["TargetOperatingSystem"] as uint?;
            }
            set
            {
                ManagementObject["TargetOperatingSystem"] = value;
            }
        }

        /// <summary>
        /// <para>Software element version against which to check.</para>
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

        public CIM_OSVersionCheck(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Retrieve a collection of CIM_OSVersionCheck.
        /// </summary>
        public static IList<CIM_OSVersionCheck> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<CIM_OSVersionCheck> retCollection = new List<CIM_OSVersionCheck>();
            var ms = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            ms.Connect();
            string queryString = "select * from CIM_OSVersionCheck";
            if (!String.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var query = new ObjectQuery(queryString);
            using (var searcher = new ManagementObjectSearcher(ms, query))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                {
                    foreach (ManagementObject p in results)
                    {
                        retCollection.Add(new CIM_OSVersionCheck(p));
                    }
                }
            }
            return retCollection;
        }
        
        /// <summary>
        /// Invoke CIM_OSVersionCheck.
        /// </summary>
        /// <returns><para>Returns a <see cref="uint?"/> value indicating the result of invoking Invoke.</para></returns>
        public uint? Invoke()
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Invoke");
            ManagementBaseObject result = ManagementObject.InvokeMethod("Invoke", inParams, null);
            return result["ReturnValue"] as uint?;
        }
    }
}
