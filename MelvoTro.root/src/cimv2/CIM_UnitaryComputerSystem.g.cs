using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    // CIM_UnitaryComputerSystem
    public class CIM_UnitaryComputerSystem
    {
        public ManagementObject ManagementObject { get; set; }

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

        public string[] InitialLoadInfo
        {
            get
            {
                return ManagementObject["InitialLoadInfo"] as string[];
            }
            set
            {
                ManagementObject["InitialLoadInfo"] = value;
            }
        }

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

        public string LastLoadInfo
        {
            get
            {
                return ManagementObject["LastLoadInfo"] as string;
            }
            set
            {
                ManagementObject["LastLoadInfo"] = value;
            }
        }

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

        public string NameFormat
        {
            get
            {
                return ManagementObject["NameFormat"] as string;
            }
            set
            {
                ManagementObject["NameFormat"] = value;
            }
        }

        public uint?[] PowerManagementCapabilities
        {
            get
            {
                return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]);
            }
            set
            {
                ManagementObject["PowerManagementCapabilities"] = value;
            }
        }

        public bool? PowerManagementSupported
        {
            get
            {
                return ManagementObject["PowerManagementSupported"] as bool?;
            }
            set
            {
                ManagementObject["PowerManagementSupported"] = value;
            }
        }

        public uint? PowerState
        {
            get
            {
                object state = ManagementObject["PowerState"];
                return state == null ? (uint?)null : Convert.ToUInt32(state);
            }
            set
            {
                ManagementObject["PowerState"] = value;
            }
        }

        public string PrimaryOwnerContact
        {
            get
            {
                return ManagementObject["PrimaryOwnerContact"] as string;
            }
            set
            {
                ManagementObject["PrimaryOwnerContact"] = value;
            }
        }

        public string PrimaryOwnerName
        {
            get
            {
                return ManagementObject["PrimaryOwnerName"] as string;
            }
            set
            {
                ManagementObject["PrimaryOwnerName"] = value;
            }
        }

        public uint? ResetCapability
        {
            get
            {
                object reset = ManagementObject["ResetCapability"];
                return reset == null ? (uint?)null : Convert.ToUInt32(reset);
            }
            set
            {
                ManagementObject["ResetCapability"] = value;
            }
        }

        public string[] Roles
        {
            get
            {
                return ManagementObject["Roles"] as string[];
            }
            set
            {
                ManagementObject["Roles"] = value;
            }
        }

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
        public CIM_UnitaryComputerSystem(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // Enumerates all the object and returns a list of CIM_UnitaryComputerSystem
        public static IList<CIM_UnitaryComputerSystem> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<CIM_UnitaryComputerSystem> retobjs = new List<CIM_UnitaryComputerSystem>();
            ManagementScope ms = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            ms.Connect();
            string q = @"select * from CIM_UnitaryComputerSystem";
            if (!string.IsNullOrEmpty(filter))
                q += " where " + filter;
            ObjectQuery query = new ObjectQuery(q);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(ms, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject envVar in searcher.Get())
            {
                retobjs.Add(new CIM_UnitaryComputerSystem(envVar));
            }
            return retobjs;
        }

        // SetPowerState(PowerState, Time)
        public uint? SetPowerState(uint? PowerState, string Time)
        {
            ManagementBaseObject inParams;
            inParams = ManagementObject.GetMethodParameters("SetPowerState");
            inParams["PowerState"] = PowerState;
            inParams["Time"] = Time;
            return ManagementObject.InvokeMethod("SetPowerState", inParams, null)["ReturnValue"] as uint?;
        }
    }
}
