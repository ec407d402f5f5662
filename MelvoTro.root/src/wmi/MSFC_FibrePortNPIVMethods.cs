using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    /// <summary>
    /// <para>MSFC_FibrePortNPIVMethods</para>
    /// <para>The class represents the NPIV functionality supported by the fibre port.</para>
    /// <para>SupportsCreate: False </para>
    /// <para>SupportsDelete: False </para>
    /// <para>SupportsGetInstance: False </para>
    /// </summary>
    public class MSFC_FibrePortNPIVMethods
    {
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }

        /// <summary>
        /// <para>Active</para>
        /// <para>Boolean indicating if the instance is active or not.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<bool> Active
        {
            get { return ManagementObject["Active"] as System.Nullable<bool>; }
            set { ManagementObject["Active"] = value; }
        }
        
        /// <summary>
        /// <para>InstanceName</para>
        /// <para>InstanceName</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public string InstanceName
        {
            get { return ManagementObject["InstanceName"] as string; }
            set { ManagementObject["InstanceName"] = value; }
        }

        public MSFC_FibrePortNPIVMethods(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static System.Collections.Generic.IList<MSFC_FibrePortNPIVMethods> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSFC_FibrePortNPIVMethods> listOfInstances = new System.Collections.Generic.List<MSFC_FibrePortNPIVMethods>();
            var connection = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            connection.Connect();
            var query = new System.Management.ObjectQuery(@"select * from MSFC_FibrePortNPIVMethods" + (string.IsNullOrEmpty(filter)?string.Empty:" where " + filter));
            using (var searcher = new System.Management.ManagementObjectSearcher(connection, query){Options = {Timeout = new System.TimeSpan(0, connectTimeout, 0)}})
            {
                foreach (System.Management.ManagementObject queryObj in searcher.Get())
                {
                    listOfInstances.Add(new MSFC_FibrePortNPIVMethods(queryObj));
                }
            }
            return listOfInstances;
        }

        ///<Summary>
        ///This function is used to create virtual port if the hardware resource is available to create virtual ports.
        ///</Summary>
        ///<param name="WWNN">Var name1</param>
        ///<param name="WWPN">Var name1</param>
        ///<param name="Tag">Var name1</param>
        ///<param name="VirtualName">Var name1</param>
        public System.Nullable<uint> CreateVirtualPort(byte[] Tag, System.Nullable<uint>[] VirtualName, byte[] WWNN, byte[] WWPN)
        {
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("CreateVirtualPort");
            inParams["Tag"] = Tag;
            inParams["VirtualName"] = VirtualName;
            inParams["WWNN"] = WWNN;
            inParams["WWPN"] = WWPN;

            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("CreateVirtualPort", inParams, null);

            return outParams["Status"] as System.Nullable<uint>;
        }

        ///<Summary>
        ///This function is used to remove virtual port if the hardware resource is available to create virtual ports.
        ///</Summary>
        ///<param name="WWPN">Var name1</param>
        public System.Nullable<uint> RemoveVirtualPort(byte[] WWPN)
        {
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("RemoveVirtualPort");
            inParams["WWPN"] = WWPN;

            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("RemoveVirtualPort", inParams, null);

            return outParams["Status"] as System.Nullable<uint>;
        }
    }
}
