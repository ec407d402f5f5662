/*
 * Wraps MSFT_iSCSITarget from Root\Microsoft\Windows\Storage. GetInstances lists targets on a
 * computer. Disconnect and Update then act on one listed target by invoking WMI methods on its own
 * ManagementObject, while the static Connect invokes the class-level Connect method and needs no
 * instance. Each call fetches the method's parameter object, fills inputs by name, invokes the
 * method and reads the output.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    public class MSFT_iSCSITarget
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// IsConnected reads as null when the value is missing or not a Boolean, and NodeAddress
        /// likewise when it is not a string.
        /// </summary>
        public System.Boolean? IsConnected { get { return this.ManagementObject["IsConnected"] as System.Boolean?; } set { this.ManagementObject["IsConnected"] = value; } }
        public System.String NodeAddress { get { return this.ManagementObject["NodeAddress"] as System.String; } set { this.ManagementObject["NodeAddress"] = value; } }


        public MSFT_iSCSITarget(System.Management.ManagementObject obj) { ManagementObject = obj; }

        public static System.Collections.Generic.IList<MSFT_iSCSITarget> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSFT_iSCSITarget> list = new System.Collections.Generic.List<MSFT_iSCSITarget>();
            System.Management.ManagementScope managementScope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage");

            managementScope.Connect();

            string query = "select * from MSFT_iSCSITarget";

            if (!String.IsNullOrEmpty(filter))
            {
                // A filter such as "IsConnected=TRUE" narrows the query. It is appended unchanged
                // after " where ".
                query += " where " + filter;
            }

            ObjectQuery oQuery = new ObjectQuery(query);

            using (ManagementObjectSearcher search = new ManagementObjectSearcher(managementScope, oQuery))
            {
                // This is the query timeout in minutes, so the default of 20 gives 20 minutes.
                search.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using (ManagementObjectCollection managementObjectCollection = search.Get())
                {
                    foreach (System.Management.ManagementObject managementObject in managementObjectCollection)
                    {
                        list.Add(new MSFT_iSCSITarget(managementObject));
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Needs a wrapper holding an instance, since the call goes through ManagementObject. A
        /// null ManagementObject throws a NullReferenceException here.
        /// </summary>
        public System.UInt32? Disconnect(System.String SessionIdentifier)
        {
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Disconnect");
            inParams["SessionIdentifier"] = SessionIdentifier;
            {
                // The result is null if the output has no UInt32 ReturnValue.
                return ManagementObject.InvokeMethod("Disconnect", inParams, null)["ReturnValue"] as System.UInt32?;
            }
        }
        public System.UInt32? Update()
        {
            // Update is invoked with its parameter object left as fetched, because no inputs are
            // set.
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Update");
            {
                return ManagementObject.InvokeMethod("Update", inParams, null)["ReturnValue"] as System.UInt32?;
            }
        }
        /// <summary>
        /// Static, so it works without a listed target: it binds to the MSFT_iSCSITarget class on
        /// computerName and calls Connect there.
        /// </summary>
        public static MSFT_iSCSITarget_ConnectReturnValue Connect(System.String AuthenticationType, System.String ChapSecret, System.String ChapUsername, System.String InitiatorInstanceName, System.String InitiatorPortalAddress, System.Boolean? IsDataDigest, System.Boolean? IsHeaderDigest, System.Boolean? IsMultipathEnabled, System.Boolean? IsPersistent, System.String NodeAddress, System.Boolean? ReportToPnP, System.String TargetPortalAddress, System.UInt32? TargetPortalPortNumber, System.String computerName = ".")
        {
            System.Management.ManagementClass mc = new System.Management.ManagementClass("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage:MSFT_iSCSITarget");
            System.Management.ManagementBaseObject inParams = mc.GetMethodParameters("Connect");
            // All thirteen arguments are copied into inParams under keys with the same names.
            // Arguments left null are sent as null values.
            inParams["AuthenticationType"] = AuthenticationType;
            inParams["ChapSecret"] = ChapSecret;
            inParams["ChapUsername"] = ChapUsername;
            inParams["InitiatorInstanceName"] = InitiatorInstanceName;
            inParams["InitiatorPortalAddress"] = InitiatorPortalAddress;
            inParams["IsDataDigest"] = IsDataDigest;
            inParams["IsHeaderDigest"] = IsHeaderDigest;
            inParams["IsMultipathEnabled"] = IsMultipathEnabled;
            inParams["IsPersistent"] = IsPersistent;
            inParams["NodeAddress"] = NodeAddress;
            inParams["ReportToPnP"] = ReportToPnP;
            inParams["TargetPortalAddress"] = TargetPortalAddress;
            inParams["TargetPortalPortNumber"] = TargetPortalPortNumber;
            {
                // The full output object is kept, so the caller can read ReturnValue and any other
                // output value from one result.
                return new MSFT_iSCSITarget_ConnectReturnValue(mc.InvokeMethod("Connect", inParams, null));
            }
        }
        /// <summary>
        /// Holds the ManagementBaseObject returned by Connect. Its properties read from and write
        /// to that object's indexer.
        /// </summary>
        public class MSFT_iSCSITarget_ConnectReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

            public MSFT_iSCSISession CreatediSCSISession { get { return this.ManagementBaseObject["CreatediSCSISession"] as MSFT_iSCSISession; } set { this.ManagementBaseObject["CreatediSCSISession"] = value; } }
            /// <summary>
            /// Null when ReturnValue is absent or is not a UInt32.
            /// </summary>
            public System.UInt32? ReturnValue { get { return this.ManagementBaseObject["ReturnValue"] as System.UInt32?; } set { this.ManagementBaseObject["ReturnValue"] = value; } }

            public MSFT_iSCSITarget_ConnectReturnValue(System.Management.ManagementBaseObject obj) { ManagementBaseObject = obj; }
        }
    }
}
