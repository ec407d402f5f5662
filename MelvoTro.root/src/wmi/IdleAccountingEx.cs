using System;
using System.Collections.Generic;
using System.Management;
namespace MelvoTro.root.wmi
{
    ///<summary>
    /// WMI class 'IdleAccountingEx'.
    ///<para>Class for win32 namespace root\wmi.</para>
    ///</summary>
    public class IdleAccountingEx
    {
        ///<summary>
        ///System.Management.ManagementObject.
        ///</summary>
        public ManagementObject ManagementObject { get; set; }

        ///<summary>
        /// WMI Property 'Active'.
        ///<para></para>
        ///</summary>
        public bool? Active
        {
            get
            {
                return ManagementObject["Active"] as bool?;
            }
            set
            {
                ManagementObject["Active"] = value;
            }
        }

        ///<summary>
        /// WMI Property 'InstanceName'.
        ///<para></para>
        ///</summary>
        public string InstanceName
        {
            get
            {
                return ManagementObject["InstanceName"] as string;
            }
            set
            {
                ManagementObject["InstanceName"] = value;
            }
        }

        ///<summary>
        /// WMI Property 'ResetCount'.
        ///<para></para>
        ///</summary>
        public uint? ResetCount
        {
            get
            {
                return ManagementObject["ResetCount"] as uint?;
            }
            set
            {
                ManagementObject["ResetCount"] = value;
            }
        }

        ///<summary>
        /// WMI Property 'SECURITY_DESCRIPTOR'.
        ///<para></para>
        ///</summary>
        public byte?[] SECURITY_DESCRIPTOR
        {
            get
            {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            }
            set
            {
                ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }

        ///<summary>
        /// WMI Property 'StartTime'.
        ///<para></para>
        ///</summary>
        public ulong? StartTime
        {
            get
            {
                return ManagementObject["StartTime"] as ulong?;
            }
            set
            {
                ManagementObject["StartTime"] = value;
            }
        }

        ///<summary>
        /// WMI Property 'State'.
        ///<para></para>
        ///</summary>
        public object[] State
        {
            get
            {
                return ManagementObject["State"] as object[];
            }
            set
            {
                ManagementObject["State"] = value;
            }
        }

        ///<summary>
        /// WMI Property 'StateCount'.
        ///<para></para>
        ///</summary>
        public uint? StateCount
        {
            get
            {
                return ManagementObject["StateCount"] as uint?;
            }
            set
            {
                ManagementObject["StateCount"] = value;
            }
        }

        ///<summary>
        /// WMI Property 'TIME_CREATED'.
        ///<para></para>
        ///</summary>
        public ulong? TIME_CREATED
        {
            get
            {
                return ManagementObject["TIME_CREATED"] as ulong?;
            }
            set
            {
                ManagementObject["TIME_CREATED"] = value;
            }
        }

        ///<summary>
        /// WMI Property 'TotalTransitions'.
        ///<para></para>
        ///</summary>
        public uint? TotalTransitions
        {
            get
            {
                return ManagementObject["TotalTransitions"] as uint?;
            }
            set
            {
                ManagementObject["TotalTransitions"] = value;
            }
        }

        ///<summary>
        ///Initializes a new instance of the <see cref="IdleAccountingEx"/> class.
        ///For most purposes, the static methods of <see cref="IdleAccountingEx"/> can be used instead to get an instance.
        ///</summary>
        ///<param name="obj">The ManagementObject to work with</param>
        public IdleAccountingEx(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns a list of all existing 'IdleAccountingEx' instances.
        /// <para></para>
        /// </summary>
        ///<param name="computerName">Name of the computer, default "."</param>
        ///<param name="filter">WQL filter.</param>
        ///<param name="connectTimeout">Timeout in minutes, default 20</param>
        ///<returns>A list of existing 'IdleAccountingEx' class instances</returns>
        public static IList<IdleAccountingEx> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<IdleAccountingEx> retVal = new List<IdleAccountingEx>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string queryString = "select * from IdleAccountingEx";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(queryString);

            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject queryObj in searcher.Get())
            {
                retVal.Add(new IdleAccountingEx(queryObj));
            }

            return retVal;
        }
    }
}
