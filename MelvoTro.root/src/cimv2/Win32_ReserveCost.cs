using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Win32_ReserveCost
    /// </summary>
    public class Win32_ReserveCost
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
        /// <para>Registry folder that contains the reserve cost registry entry to be checked or set.</para>
        /// </summary>
        public string ReserveFolder
        { 
            get
            {
                return ManagementObject["ReserveFolder"] as string;
            }
            set
            {
                ManagementObject["ReserveFolder"] = value;
            }
        }

        /// <summary>
        /// <para>Subkey in the ReserveFolder path to check or set.</para>
        /// </summary>
        public string ReserveKey
        { 
            get
            {
                return ManagementObject["ReserveKey"] as string;
            }
            set
            {
                ManagementObject["ReserveKey"] = value;
            }
        }

        /// <summary>
        /// <para>Minimum required reserve cost amount in bytes for a local package.</para>
        /// </summary>
        public uint? ReserveLocal
        { 
            get
            {
                return ManagementObject["ReserveLocal"] as uint?;
            }
            set
            {
                ManagementObject["ReserveLocal"] = value;
            }
        }

        /// <summary>
        /// <para>Minimum required reserve cost amount in bytes for a package being downloaded.</para>
        /// </summary>
        public uint? ReserveSource
        { 
            get
            {
                return ManagementObject["ReserveSource"] as uint?;
            }
            set
            {
                ManagementObject["ReserveSource"] = value;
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

        public Win32_ReserveCost(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Retrieve a collection of Win32_ReserveCost.
        /// </summary>
        public static IList<Win32_ReserveCost> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_ReserveCost> retCollection = new List<Win32_ReserveCost>();
            var ms = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            ms.Connect();
            string queryString = "select * from Win32_ReserveCost";
            if (!String.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(ms, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject p in searcher.Get())
            {
                retCollection.Add(new Win32_ReserveCost(p));
            }
            return retCollection;
        }
        
        /// <summary>
        /// Invoke Win32_ReserveCost.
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
