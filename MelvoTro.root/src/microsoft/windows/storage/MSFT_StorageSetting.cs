/*
 * Wraps MSFT_StorageSetting from Root\Microsoft\Windows\Storage. GetInstances lists its instances,
 * and three static methods call the class's WMI methods Get, Set and UpdateHostStorageCache on a
 * given computer. Each static method builds a ManagementClass path, fetches the method's parameter
 * object, fills any inputs and invokes the method. Set and UpdateHostStorageCache return just
 * ReturnValue. Get returns the whole output object in the nested wrapper, so both its ReturnValue
 * and its embedded StorageSetting can be read.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    public class MSFT_StorageSetting
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Both policies are read as UInt32?, so a null or differently typed value gives null.
        /// </summary>
        public System.UInt32? NewDiskPolicy { get { return this.ManagementObject["NewDiskPolicy"] as System.UInt32?; } set { this.ManagementObject["NewDiskPolicy"] = value; } }
        public System.UInt32? ScrubPolicy { get { return this.ManagementObject["ScrubPolicy"] as System.UInt32?; } set { this.ManagementObject["ScrubPolicy"] = value; } }


        public MSFT_StorageSetting(System.Management.ManagementObject obj) { ManagementObject = obj; }

        public static System.Collections.Generic.IList<MSFT_StorageSetting> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSFT_StorageSetting> list = new System.Collections.Generic.List<MSFT_StorageSetting>();
            System.Management.ManagementScope managementScope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage");

            managementScope.Connect();

            string query = "select * from MSFT_StorageSetting";

            if (!String.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }

            ObjectQuery oQuery = new ObjectQuery(query);

            ManagementObjectSearcher search = new ManagementObjectSearcher(managementScope, oQuery);

            // The timeout is in minutes: the default 20 allows the query 20 minutes.
            search.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            ManagementObjectCollection managementObjectCollection = search.Get();
            foreach (System.Management.ManagementObject managementObject in managementObjectCollection)
            {
                list.Add(new MSFT_StorageSetting(managementObject));
            }

            return list;
        }

        public static MSFT_StorageSetting_GetReturnValue Get(System.String computerName = ".")
        {
            // The path joins namespace and class with a colon, for example
            // \\.\Root\Microsoft\Windows\Storage:MSFT_StorageSetting for the local machine.
            System.Management.ManagementClass mc = new System.Management.ManagementClass("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage:MSFT_StorageSetting");
            // GetMethodParameters returns the parameter object that the method expects. Nothing is
            // filled in here, so it is passed on as fetched.
            System.Management.ManagementBaseObject inParams = mc.GetMethodParameters("Get");
            {
                // The output object is wrapped whole rather than reduced to ReturnValue, so the
                // caller can also read StorageSetting from it.
                return new MSFT_StorageSetting_GetReturnValue(mc.InvokeMethod("Get", inParams, null));
            }
        }
        public static System.UInt32? Set(System.UInt32? NewDiskPolicy, System.UInt32? ScrubPolicy, System.String computerName = ".")
        {
            System.Management.ManagementClass mc = new System.Management.ManagementClass("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage:MSFT_StorageSetting");
            System.Management.ManagementBaseObject inParams = mc.GetMethodParameters("Set");
            // Arguments are copied as given, so a null argument is sent as a null input value.
            inParams["NewDiskPolicy"] = NewDiskPolicy;
            inParams["ScrubPolicy"] = ScrubPolicy;
            {
                // Returns null if ReturnValue is absent or is not a UInt32.
                return mc.InvokeMethod("Set", inParams, null)["ReturnValue"] as System.UInt32?;
            }
        }
        public static System.UInt32? UpdateHostStorageCache(System.String computerName = ".")
        {
            System.Management.ManagementClass mc = new System.Management.ManagementClass("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage:MSFT_StorageSetting");
            // This method is invoked with its parameter object left as fetched, because no inputs
            // are set.
            System.Management.ManagementBaseObject inParams = mc.GetMethodParameters("UpdateHostStorageCache");
            {
                return mc.InvokeMethod("UpdateHostStorageCache", inParams, null)["ReturnValue"] as System.UInt32?;
            }
        }
        /// <summary>
        /// Holds the ManagementBaseObject returned by the Get method. Its properties read from and
        /// write to that object's indexer.
        /// </summary>
        public class MSFT_StorageSetting_GetReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

            public System.UInt32? ReturnValue { get { return this.ManagementBaseObject["ReturnValue"] as System.UInt32?; } set { this.ManagementBaseObject["ReturnValue"] = value; } }
            /// <summary>
            /// Returns null when the embedded object is absent. Otherwise it passes the object,
            /// with the path \\.\Root\Microsoft\Windows\Storage, to CIM_VolatileStorage.ToInstance
            /// and wraps the result. The setter stores the wrapper's ManagementObject, or null.
            /// </summary>
            public MSFT_StorageSetting StorageSetting { get { System.Management.ManagementBaseObject embedded = this.ManagementBaseObject["StorageSetting"] as System.Management.ManagementBaseObject; return embedded == null ? null : new MSFT_StorageSetting(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance("\\\\.\\Root\\Microsoft\\Windows\\Storage", embedded)); } set { this.ManagementBaseObject["StorageSetting"] = value == null ? null : value.ManagementObject; } }

            public MSFT_StorageSetting_GetReturnValue(System.Management.ManagementBaseObject obj) { ManagementBaseObject = obj; }
        }
    }
}
