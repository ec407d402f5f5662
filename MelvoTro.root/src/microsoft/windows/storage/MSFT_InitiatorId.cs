/*
 * Wraps one WMI MSFT_InitiatorId instance from the Root\Microsoft\Windows\Storage namespace. Each
 * property reads or writes the field of the same name on the held ManagementObject. GetInstances
 * is how callers get objects: it connects to that namespace on the chosen computer, runs a WQL
 * select with an optional where clause, and wraps each result. DeleteObject calls the WMI method
 * of that name on the held object and wraps its output parameters in the nested return-value
 * class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management; 

namespace MelvoTro.root.microsoft.windows.storage
{
    ///  <summary>
    ///  Representation of an initiator, which is an endpoint that connects to and generates I/O 
    ///  commands to the respondent target.
    ///  </summary>
    ///
    ///  <remarks>
    ///  MSFT_InitiatorId objects abstract the various types of initiators (i.e., iSCSI, FC-AL, SAS)
    ///  in the storage stack, so that object can be used for tasks such as LUN mapping and masking.
    ///  </remarks>
    public class MSFT_InitiatorId
    {
        /// <summary>
        /// Every property and DeleteObject go through this object, so it must be set (by the
        /// constructor or GetInstances) before any of them is used.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        public uint?[] HostType
        {
            // The raw array value goes through the shared ToNullableUIntArray helper instead of an
            // "as" cast, so the result has the uint?[] element type this property exposes.
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["HostType"]); }
            // Assigning a property changes only the in-memory ManagementObject. Writing it back to
            // WMI takes a Put call on ManagementObject.
            set { ManagementObject["HostType"] = value; }
        }

        public string InitiatorAddress
        {
            get { return ManagementObject["InitiatorAddress"] as string; }
            set { ManagementObject["InitiatorAddress"] = value; }
        }

        public string ObjectId
        {
            get { return ManagementObject["ObjectId"] as string; }
            set { ManagementObject["ObjectId"] = value; }
        }

        public string[] OtherHostTypeDescription
        {
            get { return ManagementObject["OtherHostTypeDescription"] as string[]; }
            set { ManagementObject["OtherHostTypeDescription"] = value; }
        }

        public string PassThroughClass
        {
            get { return ManagementObject["PassThroughClass"] as string; }
            set { ManagementObject["PassThroughClass"] = value; }
        }

        public string PassThroughIds
        {
            get { return ManagementObject["PassThroughIds"] as string; }
            set { ManagementObject["PassThroughIds"] = value; }
        }

        public string PassThroughNamespace
        {
            get { return ManagementObject["PassThroughNamespace"] as string; }
            set { ManagementObject["PassThroughNamespace"] = value; }
        }

        public string PassThroughServer
        {
            get { return ManagementObject["PassThroughServer"] as string; }
            set { ManagementObject["PassThroughServer"] = value; }
        }

        public uint? Type
        {
            // The "as uint?" cast yields null when the field is null or when the boxed value is
            // not a uint. For example, a boxed int gives null, not a converted number.
            get { return ManagementObject["Type"] as uint?; }
            set { ManagementObject["Type"] = value; }
        }

        public string UniqueId
        {
            get { return ManagementObject["UniqueId"] as string; }
            set { ManagementObject["UniqueId"] = value; }
        }

        //
        // Constructors
        //

        public MSFT_InitiatorId(System.Management.ManagementObject obj) : base()
        {
            ManagementObject = obj;
        }

        //
        // Static methods
        //

        public static IList<MSFT_InitiatorId> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var collection = new List<MSFT_InitiatorId>();
            // Builds a path such as \\.\Root\Microsoft\Windows\Storage. In WMI, the default
            // computer name "." means the local machine.
            var scope = new ManagementScope($"\\\\{computerName}\\Root\\Microsoft\\Windows\\Storage");
            // Connecting here means a bad computer name or a denied connection throws before any
            // query is built.
            scope.Connect();
            string wql = "select * from MSFT_InitiatorId";
            // A null or empty filter adds no where clause, so every instance is returned. A filter
            // of "Type = 1" produces "select * from MSFT_InitiatorId where Type = 1". The filter
            // text is appended exactly as given.
            if (!string.IsNullOrEmpty(filter))
            {
                wql += $" where {filter}";
            }
            var query = new ObjectQuery(wql);
            var searcher = new ManagementObjectSearcher(scope, query);
            // TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot. The
            // default of 20 gives a 20-minute limit on this query, not on the Connect call above.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Get runs the query. Each returned object is wrapped as is, without copying its
            // fields, so an empty result gives an empty list rather than null.
            foreach (ManagementObject result in searcher.Get())
            {
                collection.Add(new MSFT_InitiatorId(result));
            }

            return collection;
        }
        //
        // Methods
        //

        // Output Class Declarations

        public class MSFT_InitiatorId_DeleteObjectReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

            /// <summary>
            /// Extended Status of the method.
            /// </summary>
            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
                set { ManagementBaseObject["ExtendedStatus"] = value; }
            }

            /// <summary>
            /// <para>Indicates whether the method succeeded, otherwise indicates failure.</para>
            /// </summary>
            public uint? ReturnValue
            {
                // A null result means the output object had no ReturnValue, or its value was not a
                // boxed uint.
                get { return ManagementBaseObject["ReturnValue"] as uint?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }

            public MSFT_InitiatorId_DeleteObjectReturnValue(System.Management.ManagementBaseObject obj) : base()
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Deletes the initiator
        /// </summary>
        public MSFT_InitiatorId_DeleteObjectReturnValue DeleteObject()
        {
            // Gets the input-parameter object that WMI defines for DeleteObject. No fields are set
            // on it before the call.
            var inParams = ManagementObject.GetMethodParameters("DeleteObject");

            // With null options, InvokeMethod waits for the method to finish and returns its
            // output parameters, which the wrapper then exposes.
            return new MSFT_InitiatorId_DeleteObjectReturnValue(ManagementObject.InvokeMethod("DeleteObject", inParams, null));
        }
    }
}
