using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    public class MSFT_FileServer
    {
        public ManagementObject ManagementObject { get; set; }

        /// <p>File sharing protocol types that are supported by the file share.<br/>
        /// <br/>
        /// <b>0 - SMB</b> - Server message block (SMB) protocol.<br/>
        /// <b>1 - NFS</b> - Network file system (NFS) protocol.<br/>
        /// </p>
        public UInt32?[] FileSharingProtocols
        {
            set { ManagementObject["FileSharingProtocols"] = value; }
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["FileSharingProtocols"]); }
        }

        /// <p>File sharing protocol versions that are supported by the file share.</p>
        public String[] FileSharingProtocolVersions
        {
            set { ManagementObject["FileSharingProtocolVersions"] = value; }
            get { return ManagementObject["FileSharingProtocolVersions"] as String[]; }
        }

        /// <p>Label to be used for the file server in a management interface.</p>
        public String FriendlyName
        {
            set { ManagementObject["FriendlyName"] = value; }
            get { return ManagementObject["FriendlyName"] as String; }
        }

        /// <p>Health of the file server.<br/>
        /// <br/>
        /// <b>0 - Healthy</b> - No errors detected.<br/>
        /// <b>1 - Unhealthy</b> - One or more errors detected.<br/>
        /// </p>
        public UInt32? HealthStatus
        {
            set { ManagementObject["HealthStatus"] = value; }
            get { return ManagementObject["HealthStatus"] as UInt16?; }
        }

        /// <p>Host names (cluster names in the case of clustered file servers) that are configured when the file server is created.</p>
        public String[] HostNames
        {
            set { ManagementObject["HostNames"] = value; }
            get { return ManagementObject["HostNames"] as String[]; }
        }

        /// <p>This string property stores the ID of the file server in persistence.</p>
        public String ObjectId
        {
            set { ManagementObject["ObjectId"] = value; }
            get { return ManagementObject["ObjectId"] as String; }
        }

        /// <p>An array of integer values, where each element expresses the current status of the object or a substate of the object.<br/>
        /// <br/>
        /// <b>0 - Unknown</b><br/>
        /// <b>1 - Other</b> - When this value is displayed, the OtherOperationalStatusDescription property contains further information.<br/>
        /// <b>2 - OK</b><br/>
        /// <b>3 - Degraded</b><br/>
        /// <b>4 - Stressed</b><br/>
        /// <b>5 - Predictive Failure</b><br/>
        /// <b>6 - Error</b><br/>
        /// <b>7 - Non-Recoverable Error</b><br/>
        /// <b>8 - Starting</b><br/>
        /// <b>9 - Stopping</b><br/>
        /// <b>10 - Stopped</b><br/>
        /// <b>11 - In Service</b><br/>
        /// <b>12 - No Contact</b><br/>
        /// <b>13 - Lost Communication</b><br/>
        /// <b>14 - Aborted</b><br/>
        /// <b>15 - Dormant</b><br/>
        /// <b>16 - Supporting Entity in Error</b><br/>
        /// <b>17 - Completed</b><br/>
        /// <b>18 - Power Mode</b><br/>
        /// <b>19 - Relocating</b><br/>
        /// <b>20 - New</b> - The object is newly created, but not configured.<br/>
        /// <br/>
        /// <b>Note:</b> If a new value is required, contact the Cluster WMI Provider at http://go.microsoft.com/?linkid=9757187.<br/>
        /// </p>
        public UInt32?[] OperationalStatus
        {
            set { ManagementObject["OperationalStatus"] = value; }
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["OperationalStatus"]); }
        }

        /// <p>String that describes the OperationalStatus property when it has a value of '<b>1</b> = Other'.</p>
        public String OtherOperationalStatusDescription
        {
            set { ManagementObject["OtherOperationalStatusDescription"] = value; }
            get { return ManagementObject["OtherOperationalStatusDescription"] as String; }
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

        /// <p>If <b>True</b>, it indicates that the file server supports the creation of continuously available and scale-out file shares.<br/>
        /// If <b>False</b>, it indicates that the file server does not support the creation of continuously available and scale-out file shares.
        /// </p>
        public Boolean? SupportsContinuouslyAvailableFileShare
        {
            set { ManagementObject["SupportsContinuouslyAvailableFileShare"] = value; }
            get { return ManagementObject["SupportsContinuouslyAvailableFileShare"] as Boolean?; }
        }

        /// <p>If <b>True</b>, it indicates that the file server supports the creation of file shares.<br/>
        /// If <b>False</b>, it indicates that the file server does not support the creation of file shares.
        /// </p>
        public Boolean? SupportsFileShareCreation
        {
            set { ManagementObject["SupportsFileShareCreation"] = value; }
            get { return ManagementObject["SupportsFileShareCreation"] as Boolean?; }
        }

        /// <p>This string property stores the unique ID of the file server.</p>
        public String UniqueId
        {
            set { ManagementObject["UniqueId"] = value; }
            get { return ManagementObject["UniqueId"] as String; }
        }


        public MSFT_FileServer(ManagementObject obj) : base()
        {
            ManagementObject = obj;
        }

        public static IList<MSFT_FileServer> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<MSFT_FileServer> retVal = new List<MSFT_FileServer>();

            ManagementScope managementScope = new ManagementScope($@"\\{computerName}\Root\Microsoft\Windows\Storage");
            managementScope.Connect();

            var queryStr = @"select * from MSFT_FileServer";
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
                        retVal.Add(new MSFT_FileServer((ManagementObject)obj));
                    }
                }
            }

            return retVal;
        }
        public MSFT_FileServer_CreateFileShareReturnValue CreateFileShare(Boolean? ContinuouslyAvailable, String Description, Boolean? EncryptData, UInt32? FileSharingProtocol, String Name, Boolean? RunAsJob, MSFT_Volume SourceVolume, String VolumeRelativePath)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("CreateFileShare");
            // Add in-parameters values
            inParams["ContinuouslyAvailable"] = ContinuouslyAvailable;
            inParams["Description"] = Description;
            inParams["EncryptData"] = EncryptData;
            inParams["FileSharingProtocol"] = FileSharingProtocol;
            inParams["Name"] = Name;
            inParams["RunAsJob"] = RunAsJob;
            inParams["SourceVolume"] = SourceVolume == null ? null : SourceVolume.ManagementObject;
            inParams["VolumeRelativePath"] = VolumeRelativePath;

            // Execute the method and obtain the return values.
            return new MSFT_FileServer_CreateFileShareReturnValue(ManagementObject.InvokeMethod("CreateFileShare", inParams, null));
        }

        public MSFT_FileServer_DeleteObjectReturnValue DeleteObject(Boolean? RunAsJob)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("DeleteObject");
            // Add in-parameters values
            inParams["RunAsJob"] = RunAsJob;

            // Execute the method and obtain the return values.
            return new MSFT_FileServer_DeleteObjectReturnValue(ManagementObject.InvokeMethod("DeleteObject", inParams, null));
        }

        public MSFT_FileServer_SetFriendlyNameReturnValue SetFriendlyName(String FriendlyName)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetFriendlyName");
            // Add in-parameters values
            inParams["FriendlyName"] = FriendlyName;

            // Execute the method and obtain the return values.
            return new MSFT_FileServer_SetFriendlyNameReturnValue(ManagementObject.InvokeMethod("SetFriendlyName", inParams, null));
        }

        public class MSFT_FileServer_CreateFileShareReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public MSFT_FileShare CreatedFileShare
            {
                set { ManagementBaseObject["CreatedFileShare"] = value == null ? null : value.ManagementObject; }
                get { var embedded = ManagementBaseObject["CreatedFileShare"] as ManagementBaseObject; return embedded == null ? null : new MSFT_FileShare(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance("\\\\.\\Root\\Microsoft\\Windows\\Storage", embedded)); }
            }

            public String CreatedStorageJob
            {
                set { ManagementBaseObject["CreatedStorageJob"] = value; }
                get { return ManagementBaseObject["CreatedStorageJob"] as String; }
            }

            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                set { ManagementBaseObject["ExtendedStatus"] = value; }
                get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
            }

            /// <p><b>0x00000000 - Success</b><br/>
            /// <br/>
            /// <b>0x00000001 - Function Not Supported</b> - The requested function is not supported in the current configuration, or by the provider.<br/>
            /// <br/>
            /// <b>0x00000002 - Unknown Error</b> - The error does not fall in any of the categories listed below.<br/>
            /// <br/>
            /// <b>0x00000003 - Timed Out</b> - The function or operation did not complete within a designated period.<br/>
            /// <br/>
            /// <b>0x00000004 - Invalid Parameter</b> - A provided parameter is incorrect.<br/>
            /// <br/>
            /// <b>0x00000005 - Invalid State</b> - An object is not in the proper state to perform the requested operation.<br/>
            /// <br/>
            /// <b>0x00000006 - Incompatible Media</b> - The media is incompatible with the device or operation.<br/>
            /// <br/>
            /// <b>0x00000007 - Communication Error</b> - Error communicating with a device or service.<br/>
            /// <br/>
            /// <b>0x00000008 - Access Denied</b> - The operation cannot be completed because of locked state or access denied in a security context.<br/>
            /// <br/>
            /// <b>0x00000009 - Quota Limit Reached</b> - The space limit of the storage pool has been reached.<br/>
            /// <br/>
            /// <b>0x0000000A - No Media</b> - The device does not contain media required for this operation.<br/>
            /// <br/>
            /// <b>0x0000000B - Device Error</b> - An error was encountered issuing a command to the device.<br/>
            /// <br/>
            /// <b>0x00000C - Write Protected</b> - Media is write protected, and the operation requires write access.<br/>
            /// <br/>
            /// <b>0x00000D - Not Found</b> - The resource could not be found.<br/>
            /// <br/>
            /// <b>0x0000000E - Missing Dependency</b> - The operation could not be completed because a required dependency is missing.<br/>
            /// <br/>
            /// <b>0x0000000F - Dependency Failure</b> - The operation could not be completed because a required dependency was found, but has failed.<br/>
            /// <br/>
            /// <b>0x00000010 - Unable to Remove from Persistence</b> - The operation could not be completed because the resource could not rmeove itself from persistence.<br/>
            /// <br/>
            /// <b>0x00010000 - Vendor Specific</b> - Indicates the beginning of the subrange reserved for vendor-specific codes. Refer to the vendor documentation for additionalinformation.<br/>
            /// <br/>
            /// <b>0xFFFFFFFF - Unspecified Error</b> - An error was encountered, the specific nature of which was not available or otherwise specified.<br/>
            /// </p>
            public UInt32? ReturnValue
            {
                set { ManagementBaseObject["ReturnValue"] = value; }
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
            }

            public MSFT_FileServer_CreateFileShareReturnValue(ManagementBaseObject obj) : base()
            {
                ManagementBaseObject = obj;
            }
        }
        public class MSFT_FileServer_DeleteObjectReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public String CreatedStorageJob
            {
                set { ManagementBaseObject["CreatedStorageJob"] = value; }
                get { return ManagementBaseObject["CreatedStorageJob"] as String; }
            }

            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                set { ManagementBaseObject["ExtendedStatus"] = value; }
                get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
            }

            /// <p><b>0x00000000 - Success</b><br/>
            /// <br/>
            /// <b>0x00000001 - Function Not Supported</b> - The requested function is not supported in the current configuration, or by the provider.<br/>
            /// <br/>
            /// <b>0x00000002 - Unknown Error</b> - The error does not fall in any of the categories listed below.<br/>
            /// <br/>
            /// <b>0x00000003 - Timed Out</b> - The function or operation did not complete within a designated period.<br/>
            /// <br/>
            /// <b>0x00000004 - Invalid Parameter</b> - A provided parameter is incorrect.<br/>
            /// <br/>
            /// <b>0x00000005 - Invalid State</b> - An object is not in the proper state to perform the requested operation.<br/>
            /// <br/>
            /// <b>0x00000006 - Incompatible Media</b> - The media is incompatible with the device or operation.<br/>
            /// <br/>
            /// <b>0x00000007 - Communication Error</b> - Error communicating with a device or service.<br/>
            /// <br/>
            /// <b>0x00000008 - Access Denied</b> - The operation cannot be completed because of locked state or access denied in a security context.<br/>
            /// <br/>
            /// <b>0x00000009 - Quota Limit Reached</b> - The space limit of the storage pool has been reached.<br/>
            /// <br/>
            /// <b>0x0000000A - No Media</b> - The device does not contain media required for this operation.<br/>
            /// <br/>
            /// <b>0x0000000B - Device Error</b> - An error was encountered issuing a command to the device.<br/>
            /// <br/>
            /// <b>0x00000C - Write Protected</b> - Media is write protected, and the operation requires write access.<br/>
            /// <br/>
            /// <b>0x00000D - Not Found</b> - The resource could not be found.<br/>
            /// <br/>
            /// <b>0x0000000E - Missing Dependency</b> - The operation could not be completed because a required dependency is missing.<br/>
            /// <br/>
            /// <b>0x0000000F - Dependency Failure</b> - The operation could not be completed because a required dependency was found, but has failed.<br/>
            /// <br/>
            /// <b>0x00000010 - Unable to Remove from Persistence</b> - The operation could not be completed because the resource could not rmeove itself from persistence.<br/>
            /// <br/>
            /// <b>0x00010000 - Vendor Specific</b> - Indicates the beginning of the subrange reserved for vendor-specific codes. Refer to the vendor documentation for additionalinformation.<br/>
            /// <br/>
            /// <b>0xFFFFFFFF - Unspecified Error</b> - An error was encountered, the specific nature of which was not available or otherwise specified.<br/>
            /// </p>
            public UInt32? ReturnValue
            {
                set { ManagementBaseObject["ReturnValue"] = value; }
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
            }

            public MSFT_FileServer_DeleteObjectReturnValue(ManagementBaseObject obj) : base()
            {
                ManagementBaseObject = obj;
            }
        }
        public class MSFT_FileServer_SetFriendlyNameReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                set { ManagementBaseObject["ExtendedStatus"] = value; }
                get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
            }

            /// <p><b>0x00000000 - Success</b><br/>
            /// <br/>
            /// <b>0x00000001 - Function Not Supported</b> - The requested function is not supported in the current configuration, or by the provider.<br/>
            /// <br/>
            /// <b>0x00000002 - Unknown Error</b> - The error does not fall in any of the categories listed below.<br/>
            /// <br/>
            /// <b>0x00000003 - Timed Out</b> - The function or operation did not complete within a designated period.<br/>
            /// <br/>
            /// <b>0x00000004 - Invalid Parameter</b> - A provided parameter is incorrect.<br/>
            /// <br/>
            /// <b>0x00000005 - Invalid State</b> - An object is not in the proper state to perform the requested operation.<br/>
            /// <br/>
            /// <b>0x00000006 - Incompatible Media</b> - The media is incompatible with the device or operation.<br/>
            /// <br/>
            /// <b>0x00000007 - Communication Error</b> - Error communicating with a device or service.<br/>
            /// <br/>
            /// <b>0x00000008 - Access Denied</b> - The operation cannot be completed because of locked state or access denied in a security context.<br/>
            /// <br/>
            /// <b>0x00000009 - Quota Limit Reached</b> - The space limit of the storage pool has been reached.<br/>
            /// <br/>
            /// <b>0x0000000A - No Media</b> - The device does not contain media required for this operation.<br/>
            /// <br/>
            /// <b>0x0000000B - Device Error</b> - An error was encountered issuing a command to the device.<br/>
            /// <br/>
            /// <b>0x00000C - Write Protected</b> - Media is write protected, and the operation requires write access.<br/>
            /// <br/>
            /// <b>0x00000D - Not Found</b> - The resource could not be found.<br/>
            /// <br/>
            /// <b>0x0000000E - Missing Dependency</b> - The operation could not be completed because a required dependency is missing.<br/>
            /// <br/>
            /// <b>0x0000000F - Dependency Failure</b> - The operation could not be completed because a required dependency was found, but has failed.<br/>
            /// <br/>
            /// <b>0x00000010 - Unable to Remove from Persistence</b> - The operation could not be completed because the resource could not rmeove itself from persistence.<br/>
            /// <br/>
            /// <b>0x00010000 - Vendor Specific</b> - Indicates the beginning of the subrange reserved for vendor-specific codes. Refer to the vendor documentation for additionalinformation.<br/>
            /// <br/>
            /// <b>0xFFFFFFFF - Unspecified Error</b> - An error was encountered, the specific nature of which was not available or otherwise specified.<br/>
            /// </p>
            public UInt32? ReturnValue
            {
                set { ManagementBaseObject["ReturnValue"] = value; }
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
            }

            public MSFT_FileServer_SetFriendlyNameReturnValue(ManagementBaseObject obj) : base()
            {
                ManagementBaseObject = obj;
            }
        }

    }
}
