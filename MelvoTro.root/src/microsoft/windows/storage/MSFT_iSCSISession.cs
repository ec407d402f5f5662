/*
 * Wraps WMI iSCSI session instances from Root\Microsoft\Windows\Storage and exposes their fields
 * plus three provider methods. GetInstances connects, queries with an optional where clause and
 * wraps each result, and the typed properties cast the stored values on every access. Register and
 * Unregister invoke methods on the wrapped instance, so they need a session obtained through
 * GetInstances or another wrapped object. SetCHAPSecret is static and invokes its method on the
 * class itself. Each method returns the provider's ReturnValue code without interpreting it.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    public class MSFT_iSCSISession
    {
        public ManagementObject ManagementObject
        {
            get; set;
        }

        public string AuthenticationType
        {
            // Direct cast: null reads as null, and a non-string value throws InvalidCastException.
            get { return (string)ManagementObject["AuthenticationType"]; }
            set { ManagementObject["AuthenticationType"] = value; }
        }

        public string InitiatorInstanceName
        {
            get { return (string)ManagementObject["InitiatorInstanceName"]; }
            set { ManagementObject["InitiatorInstanceName"] = value; }
        }

        public string InitiatorNodeAddress
        {
            get { return (string)ManagementObject["InitiatorNodeAddress"]; }
            set { ManagementObject["InitiatorNodeAddress"] = value; }
        }

        public string InitiatorPortalAddress
        {
            get { return (string)ManagementObject["InitiatorPortalAddress"]; }
            set { ManagementObject["InitiatorPortalAddress"] = value; }
        }

        public string InitiatorSideIdentifier
        {
            get { return (string)ManagementObject["InitiatorSideIdentifier"]; }
            set { ManagementObject["InitiatorSideIdentifier"] = value; }
        }

        public bool? IsConnected
        {
            // Unboxes to bool?, so an unset flag reads as null rather than false.
            get { return (bool?)ManagementObject["IsConnected"]; }
            set { ManagementObject["IsConnected"] = value; }
        }

        public bool? IsDataDigest
        {
            get { return (bool?)ManagementObject["IsDataDigest"]; }
            set { ManagementObject["IsDataDigest"] = value; }
        }

        public bool? IsDiscovered
        {
            get { return (bool?)ManagementObject["IsDiscovered"]; }
            set { ManagementObject["IsDiscovered"] = value; }
        }

        public bool? IsHeaderDigest
        {
            get { return (bool?)ManagementObject["IsHeaderDigest"]; }
            set { ManagementObject["IsHeaderDigest"] = value; }
        }

        public bool? IsPersistent
        {
            get { return (bool?)ManagementObject["IsPersistent"]; }
            set { ManagementObject["IsPersistent"] = value; }
        }

        public uint? NumberOfConnections
        {
            // Reads null when unset. A value boxed as anything but uint throws.
            get { return (uint?)ManagementObject["NumberOfConnections"]; }
            set { ManagementObject["NumberOfConnections"] = value; }
        }

        public string SessionIdentifier
        {
            get { return (string)ManagementObject["SessionIdentifier"]; }
            set { ManagementObject["SessionIdentifier"] = value; }
        }

        public string TargetNodeAddress
        {
            get { return (string)ManagementObject["TargetNodeAddress"]; }
            set { ManagementObject["TargetNodeAddress"] = value; }
        }

        public string TargetSideIdentifier
        {
            get { return (string)ManagementObject["TargetSideIdentifier"]; }
            set { ManagementObject["TargetSideIdentifier"] = value; }
        }


        public MSFT_iSCSISession(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSFT_iSCSISession> GetInstances(string computerName = ".",
                                                            string filter = "",
                                                            int connectTimeout = 20)
        {
            List<MSFT_iSCSISession> instances = new List<MSFT_iSCSISession>();
            
            // The default "." targets the local machine.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect();
            
            var queryString = "select * from MSFT_iSCSISession";
            if(!string.IsNullOrEmpty(filter))
            {
                // A non-empty filter is appended verbatim as the where clause.
                queryString += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout is in minutes, so 20 becomes a 20-minute search timeout.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            var results = searcher.Get();
            foreach (var result in results)
            {
                instances.Add(new MSFT_iSCSISession((ManagementObject)result));
            }
            return instances;
        }

        
        public uint? Register(string ChapSecret,
                    string ChapUsername,
                     bool? IsMultipathEnabled)
        {
            // GetMethodParameters supplies a parameter object shaped for Register, so only the
            // three named inputs need filling. A null bool? is stored as null.
            var inParams = ManagementObject.GetMethodParameters("Register");
            inParams["ChapSecret"] = ChapSecret;
            inParams["ChapUsername"] = ChapUsername;
            inParams["IsMultipathEnabled"] = IsMultipathEnabled;
            // Runs the method on this session instance. The last argument is null, so no invoke
            // options are passed.
            var outParams = ManagementObject.InvokeMethod("Register", inParams, null);

            // The as uint? conversion yields null if ReturnValue is absent or not a uint, so
            // callers get null instead of an exception when no uint code comes back.
            return outParams["ReturnValue"] as uint?;
        }

        public uint? Unregister()
        {
            // Unregister takes no inputs, but a parameter object is still fetched and passed to
            // InvokeMethod.
            var inParams = ManagementObject.GetMethodParameters("Unregister");
            var outParams = ManagementObject.InvokeMethod("Unregister", inParams, null);

            return outParams["ReturnValue"] as uint?;
        }


        public static uint? SetCHAPSecret(string ChapSecret,
                                            string computerName = ".")
        {
            // Binds to the class path rather than an instance, so the method runs without first
            // querying sessions. As elsewhere, "." means the local machine.
            ManagementClass c = new ManagementClass(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage:MSFT_iSCSISession");
            var inParams = c.GetMethodParameters("SetCHAPSecret");
            inParams["ChapSecret"] = ChapSecret;
            // Returns the provider's code through the same as uint? conversion that Register uses.
            var outParams = c.InvokeMethod("SetCHAPSecret", inParams, null);

            return outParams["ReturnValue"] as uint?;
        }

    }
}
