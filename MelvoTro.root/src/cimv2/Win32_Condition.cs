using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Win32_Condition
    /// </summary>
    public class Win32_Condition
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
        /// <para>Condition that must be checked to determine if an installation should proceed with auto-unselecting this feature. The condition is expressed by using Windows Installer syntax for conditions. For more information on syntax, see Conditional Statement Syntax.</para><para>Example: </para><para>"Siebel = “” Or Siebel &lt;3 ” </para>
        /// </summary>
        public string Condition
        { 
            get
            {
                return ManagementObject["Condition"] as string;
            }
            set
            {
                ManagementObject["Condition"] = value;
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
        /// <para>Windows Installer feature whose installation state is being checked. This property is the foreign key to the Feature table in a Windows Installer database.</para><para>Example: </para><para>"ProductFeature" </para>
        /// </summary>
        public string Feature
        { 
            get
            {
                return ManagementObject["Feature"] as string;
            }
            set
            {
                ManagementObject["Feature"] = value;
            }
        }

        /// <summary>
        /// <para>If the feature state is set to advertised when the client application is run, then the installer sets the feature to the value of Level. If the condition evaluates to False, the feature is changed to a value less than Level. This property indicates the numeric value that should be assigned to the feature if the condition is True. The exact value depends on the purpose of the condition row. The feature Level is a 16-bit integer. However, a value of 0 has special meaning and will cause an error on an attempt to Set this value.</para>
        /// </summary>
        public uint? Level
        { 
            get
            {
                object level = ManagementObject["Level"];
                return level == null ? (uint?)null : (uint)Convert.ToInt64(level);
            }
            set
            {
                ManagementObject["Level"] = value;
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

        public Win32_Condition(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Retrieve a collection of Win32_Condition.
        /// </summary>
        public static IList<Win32_Condition> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_Condition> retCollection = new List<Win32_Condition>();
            var ms = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            ms.Connect();
            string queryString = "select * from Win32_Condition";
            if (!String.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var query = new ObjectQuery(queryString);
            using (var searcher = new ManagementObjectSearcher(ms, query))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject p in results)
                    {
                        retCollection.Add(new Win32_Condition(p));
                    }
                }
            }
            return retCollection;
        }
        
        /// <summary>
        /// Invoke Win32_Condition.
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
