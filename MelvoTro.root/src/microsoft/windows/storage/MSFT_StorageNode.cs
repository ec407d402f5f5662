using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    public class MSFT_StorageNode
    {
        public ManagementObject ManagementObject { get; set; }

        /// <p>Firmware version currently installed on the drive enclosure.</p>
        public String FirmwareVersion
        {
            set { ManagementObject["FirmwareVersion"] = value; }
            get { return ManagementObject["FirmwareVersion"] as String; }
        }

        /// <p>Name of the storage node. Name may be an IP address, server name, iSCSI IQN (name), and so forth.</p>
        public String Name
        {
            set { ManagementObject["Name"] = value; }
            get { return ManagementObject["Name"] as String; }
        }

        /// <p>Indicates how the name of the storage node is stored. This can be used to determine how the resulting element name is being used. The Storage Management Provider uses this value when needed to determine how a name should be interpreted.<br/>
        /// <br/>
        /// <b>0 - Unknown</b> - Name Format for this storage node is unknown.<br/>
        /// <b>1 - IP Address</b> - Name Format for this storage node is an IP address.<br/>
        /// <b>2 - DNS Name</b> - Name Format for this storage node is a domain name.<br/>
        /// <b>3 - iSCSI Name</b> - Name Format for this storage node is an iSCSI qualified name.<br/>
        /// <b>20 - Other transport address scheme</b> - The Transport address (name) for this storage node does not match or fit in the transport definitions as defined in the OtherIdentifyingInfo property.<br/>
        /// </p>
        public UInt32? NameFormat
        {
            set { ManagementObject["NameFormat"] = value; }
            get { return ManagementObject["NameFormat"] as UInt32?; }
        }

        /// <p>This string property stores the ID of the storage node in persistence.</p>
        public String ObjectId
        {
            set { ManagementObject["ObjectId"] = value; }
            get { return ManagementObject["ObjectId"] as String; }
        }

        /// <p>Operational status of the storage node.<br/>
        /// <br/>
        /// <b>0 - ??</b><br/>
        /// <b>2 - OK</b><br/>
        /// <b>5 - Predictive failure</b><br/>
        /// <b>6 - Error</b><br/>
        /// <b>8 - Starting</b><br/>
        /// <b>10 - Stopped</b><br/>
        /// <b>11 - Inservice</b><br/>
        /// <b>15 - Dormant</b><br/>
        /// </p>
        public UInt32? OperationalStatus
        {
            set { ManagementObject["OperationalStatus"] = value; }
            get { return ManagementObject["OperationalStatus"] as UInt32?; }
        }

        /// <p>Array of strings of other hardware-identifying information that is associated with the storage node. The inclusion of this type of information distinguishes the OtherIdentifyingInfo properties, and the corresponding OtherIdentifyingInfoDescription properties, from other StorageNode properties.<br/>
        /// <br/>
        /// <b>Note:</b> The OtherIdentifyingInfo array property is an array of property/value pairs expressed in the form "property=value" (for example, "TransportTypeId=3", "TransportAddress=1234567890123456").<br/>
        /// </p>
        public String[] OtherIdentifyingInfo
        {
            set { ManagementObject["OtherIdentifyingInfo"] = value; }
            get { return ManagementObject["OtherIdentifyingInfo"] as String[]; }
        }

        /// <p>Description that explains what each index in the OtherIdentifyingInfo property represents. Descriptions in the array correspond by array index to the elements in the OtherIdentifyingInfo property.</p>
        public String[] OtherIdentifyingInfoDescription
        {
            set { ManagementObject["OtherIdentifyingInfoDescription"] = value; }
            get { return ManagementObject["OtherIdentifyingInfoDescription"] as String[]; }
        }

        /// <p>This field will be filled in by the provider during query/enumeration with the actual WMI class the instance was enumerated from.<br/>
        /// <br/>
        /// This field will not be guaranteed to be filled in for WMI event classes.
        /// </p>
        public String PassThroughClass
        {
            set { ManagementObject["PassThroughClass"] = value; }
            get { return ManagementObject["PassThroughClass"] as String; }
        }

        /// <p>This field will be filled in by the provider during query/enumeration with the actual IDs used when querying the provider.<br/>
        /// <br/>
        /// This field will not be guaranteed to be filled in for WMI event classes.
        /// </p>
        public String PassThroughIds
        {
            set { ManagementObject["PassThroughIds"] = value; }
            get { return ManagementObject["PassThroughIds"] as String; }
        }

        /// <p>This field will be filled in by the provider during query/enumeration with the actual WMI namespace that the instance was enumerated from.<br/>
        /// <br/>
        /// This field will not be guaranteed to be filled in for WMI event classes.
        /// </p>
        public String PassThroughNamespace
        {
            set { ManagementObject["PassThroughNamespace"] = value; }
            get { return ManagementObject["PassThroughNamespace"] as String; }
        }

        /// <p>This field will be filled in by the provider during query/enumeration with the actual hosting system that the instance was enumerated from.<br/>
        /// <br/>
        /// This field will not be guaranteed to be filled in for WMI event classes.
        /// </p>
        public String PassThroughServer
        {
            set { ManagementObject["PassThroughServer"] = value; }
            get { return ManagementObject["PassThroughServer"] as String; }
        }

        /// <p>This string property stores the unique ID of the storage node.</p>
        public String UniqueId
        {
            set { ManagementObject["UniqueId"] = value; }
            get { return ManagementObject["UniqueId"] as String; }
        }


        public MSFT_StorageNode(ManagementObject obj) : base()
        {
            ManagementObject = obj;
        }

        public static IList<MSFT_StorageNode> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<MSFT_StorageNode> retVal = new List<MSFT_StorageNode>();

            ManagementScope managementScope = new ManagementScope($@"\\{computerName}\Root\Microsoft\Windows\Storage");
            managementScope.Connect();

            var queryStr = @"select * from MSFT_StorageNode";
            if (!string.IsNullOrEmpty(filter))
                queryStr += " where " + filter;

            var objectQuery = new ObjectQuery(queryStr);
            using (var searcher = new ManagementObjectSearcher(managementScope, objectQuery))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (var results = searcher.Get())
                {
                    foreach (var obj in results)
                    {
                        retVal.Add(new MSFT_StorageNode((ManagementObject)obj));
                    }
                }
            }

            return retVal;
        }
    }
}
