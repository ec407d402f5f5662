using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Win32_ShadowStorage
    /// </summary>
    public class Win32_ShadowStorage
    {
        /// <summary>
        /// The <see cref="System.Management.ManagementObject"/> represented as this class.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// <para>Space currently allocated to shadow copies.</para>
        /// </summary>
        public ulong? AllocatedSpace
        { 
            get
            {
                return ManagementObject["AllocatedSpace"] as ulong?;
            }
            set
            {
                ManagementObject["AllocatedSpace"] = value;
            }
        }

        /// <summary>
        /// <para>Reference to the ShadowCopy instance on the system that the client application will use to configure storage associations.</para>
        /// </summary>
        public string DiffVolume
        { 
            get
            {
                return ManagementObject["DiffVolume"] as string;
            }
            set
            {
                ManagementObject["DiffVolume"] = value;
            }
        }

        /// <summary>
        /// <para>Maximum amount of disk space that can be used for shadow copies.</para>
        /// </summary>
        public ulong? MaxSpace
        { 
            get
            {
                return ManagementObject["MaxSpace"] as ulong?;
            }
            set
            {
                ManagementObject["MaxSpace"] = value;
            }
        }

        /// <summary>
        /// <para>Amount of space currently used for shadow copies.</para>
        /// </summary>
        public ulong? UsedSpace
        { 
            get
            {
                return ManagementObject["UsedSpace"] as ulong?;
            }
            set
            {
                ManagementObject["UsedSpace"] = value;
            }
        }

        /// <summary>
        /// <para>Reference to the Volume instance for the volume on which shadow copies are stored.</para>
        /// </summary>
        public string Volume
        { 
            get
            {
                return ManagementObject["Volume"] as string;
            }
            set
            {
                ManagementObject["Volume"] = value;
            }
        }

        public Win32_ShadowStorage(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Retrieve a collection of Win32_ShadowStorage.
        /// </summary>
        public static IList<Win32_ShadowStorage> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_ShadowStorage> retCollection = new List<Win32_ShadowStorage>();
            var ms = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            ms.Connect();
            string queryString = "select * from Win32_ShadowStorage";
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
                        retCollection.Add(new Win32_ShadowStorage(p));
                    }
                }
            }
            return retCollection;
        }
        
        /// <summary>
        /// Invoke Create on Win32_ShadowStorage.
        /// </summary>
        public static uint? Create(string DiffVolume, ulong? MaxSpace, string Volume, string computerName = ".")
        {
            var mgmtClass = new ManagementClass(@"\\" + computerName + @"\:Win32_ShadowStorage");
            var @params = mgmtClass.GetMethodParameters("Create");
            @params["DiffVolume"] = DiffVolume;
            @params["MaxSpace"] = MaxSpace;
            @params["Volume"] = Volume;
            var result = mgmtClass.InvokeMethod("Create", @params, null);
            return result["ReturnValue"] as uint?;
        }
    }
}
