using System;
using System.Collections.Generic;
using System.Management;
namespace MelvoTro.root.wmi
{
    ///<summary>
    /// WMI class 'MS_SM_AdapterEvent'.
    ///<para>Class for win32 namespace root\wmi.</para>
    ///</summary>
    public class MS_SM_AdapterEvent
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
        /// WMI Property 'EventType'.
        ///<para></para>
        ///</summary>
        public uint? EventType
        {
            get
            {
                return ManagementObject["EventType"] as uint?;
            }
            set
            {
                ManagementObject["EventType"] = value;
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
        /// WMI Property 'PortWWN'.
        ///<para></para>
        ///</summary>
        public byte?[] PortWWN
        {
            get
            {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["PortWWN"]);
            }
            set
            {
                ManagementObject["PortWWN"] = value;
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
        ///Initializes a new instance of the <see cref="MS_SM_AdapterEvent"/> class.
        ///For most purposes, the static methods of <see cref="MS_SM_AdapterEvent"/> can be used instead to get an instance.
        ///</summary>
        ///<param name="obj">The ManagementObject to work with</param>
        public MS_SM_AdapterEvent(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns a list of all existing 'MS_SM_AdapterEvent' instances.
        /// <para></para>
        /// </summary>
        ///<param name="computerName">Name of the computer, default "."</param>
        ///<param name="filter">WQL filter.</param>
        ///<param name="connectTimeout">Timeout in minutes, default 20</param>
        ///<returns>A list of existing 'MS_SM_AdapterEvent' class instances</returns>
        public static IList<MS_SM_AdapterEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MS_SM_AdapterEvent> retVal = new List<MS_SM_AdapterEvent>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string queryString = "select * from MS_SM_AdapterEvent";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(queryString);

            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject queryObj in searcher.Get())
            {
                retVal.Add(new MS_SM_AdapterEvent(queryObj));
            }

            return retVal;
        }
    }
}
