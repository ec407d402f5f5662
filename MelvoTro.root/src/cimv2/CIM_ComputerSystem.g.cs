using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    // CIM_ComputerSystem
    public class CIM_ComputerSystem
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
        public CIM_ComputerSystem(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // Enumerates all the object and returns a list of CIM_ComputerSystem
        public static IList<CIM_ComputerSystem> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<CIM_ComputerSystem> retobjs = new List<CIM_ComputerSystem>();
            ManagementScope ms = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            ms.Connect();
            string q = @"select * from CIM_ComputerSystem";
            if (!string.IsNullOrEmpty(filter))
                q += " where " + filter;
            ObjectQuery query = new ObjectQuery(q);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(ms, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject envVar in searcher.Get())
            {
                retobjs.Add(new CIM_ComputerSystem(envVar));
            }
            return retobjs;
        }
    }
}
