using System;
using System.Collections.Generic;
using System.Management;
namespace MelvoTro.root.wmi
{
    ///<summary>
    /// WMI class 'MSMCAEvent_PlatformSpecificError'.
    ///<para>Class for win32 namespace root\wmi.</para>
    ///</summary>
    public class MSMCAEvent_PlatformSpecificError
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
        /// WMI Property 'AdditionalErrors'.
        ///<para></para>
        ///</summary>
        public uint? AdditionalErrors
        {
            get
            {
                return ManagementObject["AdditionalErrors"] as uint?;
            }
            set
            {
                ManagementObject["AdditionalErrors"] = value;
            }
        }

        ///<summary>
        /// WMI Property 'Cpu'.
        ///<para></para>
        ///</summary>
        public uint? Cpu
        {
            get
            {
                return ManagementObject["Cpu"] as uint?;
            }
            set
            {
                ManagementObject["Cpu"] = value;
            }
        }

        ///<summary>
        /// WMI Property 'ErrorSeverity'.
        ///<para></para>
        ///</summary>
        public byte? ErrorSeverity
        {
            get
            {
                return ManagementObject["ErrorSeverity"] as byte?;
            }
            set
            {
                ManagementObject["ErrorSeverity"] = value;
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
        /// WMI Property 'LogToEventlog'.
        ///<para></para>
        ///</summary>
        public uint? LogToEventlog
        {
            get
            {
                return ManagementObject["LogToEventlog"] as uint?;
            }
            set
            {
                ManagementObject["LogToEventlog"] = value;
            }
        }

        ///<summary>
        /// WMI Property 'OEM_COMPONENT_ID'.
        ///<para></para>
        ///</summary>
        public byte?[] OEM_COMPONENT_ID
        {
            get
            {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["OEM_COMPONENT_ID"]);
            }
            set
            {
                ManagementObject["OEM_COMPONENT_ID"] = value;
            }
        }

        ///<summary>
        /// WMI Property 'PLATFORM_BUS_SPECIFIC_DATA'.
        ///<para></para>
        ///</summary>
        public ulong? PLATFORM_BUS_SPECIFIC_DATA
        {
            get
            {
                return ManagementObject["PLATFORM_BUS_SPECIFIC_DATA"] as ulong?;
            }
            set
            {
                ManagementObject["PLATFORM_BUS_SPECIFIC_DATA"] = value;
            }
        }

        ///<summary>
        /// WMI Property 'PLATFORM_ERROR_STATUS'.
        ///<para></para>
        ///</summary>
        public ulong? PLATFORM_ERROR_STATUS
        {
            get
            {
                return ManagementObject["PLATFORM_ERROR_STATUS"] as ulong?;
            }
            set
            {
                ManagementObject["PLATFORM_ERROR_STATUS"] = value;
            }
        }

        ///<summary>
        /// WMI Property 'PLATFORM_REQUESTOR_ID'.
        ///<para></para>
        ///</summary>
        public ulong? PLATFORM_REQUESTOR_ID
        {
            get
            {
                return ManagementObject["PLATFORM_REQUESTOR_ID"] as ulong?;
            }
            set
            {
                ManagementObject["PLATFORM_REQUESTOR_ID"] = value;
            }
        }

        ///<summary>
        /// WMI Property 'PLATFORM_RESPONDER_ID'.
        ///<para></para>
        ///</summary>
        public ulong? PLATFORM_RESPONDER_ID
        {
            get
            {
                return ManagementObject["PLATFORM_RESPONDER_ID"] as ulong?;
            }
            set
            {
                ManagementObject["PLATFORM_RESPONDER_ID"] = value;
            }
        }

        ///<summary>
        /// WMI Property 'PLATFORM_TARGET_ID'.
        ///<para></para>
        ///</summary>
        public ulong? PLATFORM_TARGET_ID
        {
            get
            {
                return ManagementObject["PLATFORM_TARGET_ID"] as ulong?;
            }
            set
            {
                ManagementObject["PLATFORM_TARGET_ID"] = value;
            }
        }

        ///<summary>
        /// WMI Property 'RawRecord'.
        ///<para></para>
        ///</summary>
        public byte?[] RawRecord
        {
            get
            {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["RawRecord"]);
            }
            set
            {
                ManagementObject["RawRecord"] = value;
            }
        }

        ///<summary>
        /// WMI Property 'RecordId'.
        ///<para></para>
        ///</summary>
        public ulong? RecordId
        {
            get
            {
                return ManagementObject["RecordId"] as ulong?;
            }
            set
            {
                ManagementObject["RecordId"] = value;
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
        /// WMI Property 'Size'.
        ///<para></para>
        ///</summary>
        public uint? Size
        {
            get
            {
                return ManagementObject["Size"] as uint?;
            }
            set
            {
                ManagementObject["Size"] = value;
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
        /// WMI Property 'Type'.
        ///<para></para>
        ///</summary>
        public uint? Type
        {
            get
            {
                return ManagementObject["Type"] as uint?;
            }
            set
            {
                ManagementObject["Type"] = value;
            }
        }

        ///<summary>
        /// WMI Property 'VALIDATION_BITS'.
        ///<para></para>
        ///</summary>
        public ulong? VALIDATION_BITS
        {
            get
            {
                return ManagementObject["VALIDATION_BITS"] as ulong?;
            }
            set
            {
                ManagementObject["VALIDATION_BITS"] = value;
            }
        }

        ///<summary>
        ///Initializes a new instance of the <see cref="MSMCAEvent_PlatformSpecificError"/> class.
        ///For most purposes, the static methods of <see cref="MSMCAEvent_PlatformSpecificError"/> can be used instead to get an instance.
        ///</summary>
        ///<param name="obj">The ManagementObject to work with</param>
        public MSMCAEvent_PlatformSpecificError(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns a list of all existing 'MSMCAEvent_PlatformSpecificError' instances.
        /// <para></para>
        /// </summary>
        ///<param name="computerName">Name of the computer, default "."</param>
        ///<param name="filter">WQL filter.</param>
        ///<param name="connectTimeout">Timeout in minutes, default 20</param>
        ///<returns>A list of existing 'MSMCAEvent_PlatformSpecificError' class instances</returns>
        public static IList<MSMCAEvent_PlatformSpecificError> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSMCAEvent_PlatformSpecificError> retVal = new List<MSMCAEvent_PlatformSpecificError>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string queryString = "select * from MSMCAEvent_PlatformSpecificError";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(queryString);

            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject queryObj in results)
                    {
                        retVal.Add(new MSMCAEvent_PlatformSpecificError(queryObj));
                    }
                }
            }

            return retVal;
        }
    }
}
