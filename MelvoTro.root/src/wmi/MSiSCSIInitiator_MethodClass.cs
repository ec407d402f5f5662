/*
 * Wraps the WMI class MSiSCSIInitiator_MethodClass in Root\WMI, both to list its instances and to
 * call its methods. GetInstances supplies the ManagementObject that every method uses. Each method
 * asks that object for the parameter object of the named method, fills in the arguments, invokes
 * it with no extra options, and returns the ReturnValue output as a nullable uint. A wrapper built
 * on null, or whose ManagementObject is later set to null, throws on its first method call.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class MSiSCSIInitiator_MethodClass
    {
        public ManagementObject ManagementObject { get; set; }

        public string iSCSINodeName { get { return ManagementObject["iSCSINodeName"] as string; } set { ManagementObject["iSCSINodeName"] = value; } }

        public MSiSCSIInitiator_MethodClass(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        public static IList<MSiSCSIInitiator_MethodClass> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<MSiSCSIInitiator_MethodClass> ret = new List<MSiSCSIInitiator_MethodClass>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string strQuery = "select * from MSiSCSIInitiator_MethodClass";
            if (!string.IsNullOrEmpty(filter)) strQuery += " where " + filter;
            ObjectQuery objQuery = new ObjectQuery(strQuery);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                ret.Add(new MSiSCSIInitiator_MethodClass(obj));
            }
            return ret;
        }

        /// <summary>
        /// There are no arguments, yet the parameter object is still fetched and passed to
        /// InvokeMethod. The result is null when ReturnValue is absent or is not a uint.
        /// </summary>
        public uint? RefreshTargetList()
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("RefreshTargetList");
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("RefreshTargetList", inParams, null);
            // The output is read by field name, so a ReturnValue stored as another integer type
            // comes back as null here.
            return outParams["ReturnValue"] as uint?;
        }

        public uint? SetIScsiTunnelModeOuterAddress(string DestinationAddress, string InitiatorName, uint? InitiatorPortNumber, string OuterModeAddress, bool? Persist)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetIScsiTunnelModeOuterAddress");
            inParams["DestinationAddress"] = DestinationAddress;
            inParams["InitiatorName"] = InitiatorName;
            // InitiatorPortNumber and Persist are nullable; a null is stored as-is in the
            // parameter object, not replaced by a default.
            inParams["InitiatorPortNumber"] = InitiatorPortNumber;
            inParams["OuterModeAddress"] = OuterModeAddress;
            inParams["Persist"] = Persist;
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("SetIScsiTunnelModeOuterAddress", inParams, null);
            return outParams["ReturnValue"] as uint?;
        }

        public uint? SetIScsiIKEInfo(MSiSCSIInitiator_IKEPresharedKeyAuthenticationInfo AuthInfo, string InitiatorName, uint? InitiatorPortNumber, bool? Persist)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetIScsiIKEInfo");
            // The argument passed is the ManagementObject held by AuthInfo, not the wrapper
            // itself. A null AuthInfo becomes a null parameter instead of throwing.
            inParams["AuthInfo"] = AuthInfo == null ? null : AuthInfo.ManagementObject;
            inParams["InitiatorName"] = InitiatorName;
            inParams["InitiatorPortNumber"] = InitiatorPortNumber;
            inParams["Persist"] = Persist;
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("SetIScsiIKEInfo", inParams, null);
            return outParams["ReturnValue"] as uint?;
        }

        public uint? SetIScsiGroupPresharedKey(byte[] key, bool? Persist)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetIScsiGroupPresharedKey");
            // The byte array goes in unmodified; no length or content check happens before the
            // call.
            inParams["key"] = key;
            inParams["Persist"] = Persist;
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("SetIScsiGroupPresharedKey", inParams, null);
            return outParams["ReturnValue"] as uint?;
        }

        public uint? SetIScsiInitiatorCHAPSharedSecret(byte[] SharedSecret)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetIScsiInitiatorCHAPSharedSecret");
            // The secret is forwarded as the byte array passed in; a null or empty array is not
            // checked here.
            inParams["SharedSecret"] = SharedSecret;
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("SetIScsiInitiatorCHAPSharedSecret", inParams, null);
            return outParams["ReturnValue"] as uint?;
        }

        /// <summary>
        /// This follows the same steps as the CHAP call above with a different method name, and the
        /// two share no state.
        /// </summary>
        public uint? SetIScsiInitiatorRADIUSSharedSecret(byte[] SharedSecret)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetIScsiInitiatorRADIUSSharedSecret");
            inParams["SharedSecret"] = SharedSecret;
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("SetIScsiInitiatorRADIUSSharedSecret", inParams, null);
            return outParams["ReturnValue"] as uint?;
        }

        public uint? SetIScsiInitiatorNodeName(string InitiatorNodeName)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetIScsiInitiatorNodeName");
            // Only the new name is sent. Nothing in this method updates the iSCSINodeName value
            // held by the wrapper, so a fresh GetInstances call is needed to read it back.
            inParams["InitiatorNodeName"] = InitiatorNodeName;
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("SetIScsiInitiatorNodeName", inParams, null);
            return outParams["ReturnValue"] as uint?;
        }

        /// <summary>
        /// Setup and Clear take no arguments and differ only in the method name given to
        /// InvokeMethod. Their return codes come back uninterpreted.
        /// </summary>
        public uint? SetupPersistentIScsiVolumes()
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetupPersistentIScsiVolumes");
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("SetupPersistentIScsiVolumes", inParams, null);
            return outParams["ReturnValue"] as uint?;
        }

        public uint? ClearPersistentIScsiVolumes()
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("ClearPersistentIScsiVolumes");
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("ClearPersistentIScsiVolumes", inParams, null);
            return outParams["ReturnValue"] as uint?;
        }
    }
}
