using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    public class MSFT_StorageJob
    {
        public ManagementObject ManagementObject { get; set; }

        /// <p>If <b>True</b>, then the job is deleted upon completion. No job status object is maintained.
        /// If <b>False</b>, the job is <b>not</b> deleted upon completion. A job status object <b>is</b> maintained.
        /// </p>
        public Boolean? DeleteOnCompletion
        {
            set { ManagementObject["DeleteOnCompletion"] = value; }
            get { return ManagementObject["DeleteOnCompletion"] as Boolean?; }
        }

        /// <p>Address, label, or description of this job.</p>
        public String Description
        {
            set { ManagementObject["Description"] = value; }
            get { return ManagementObject["Description"] as String; }
        }

        /// <p>Time that has elapsed since the job achieved the status of 'In Service'.</p>
        public DateTime? ElapsedTime
        {
            set { ManagementObject["ElapsedTime"] = value; }
            get { return ManagementObject["ElapsedTime"] != null ? (DateTime?)ManagementDateTimeConverter.ToDateTime(ManagementObject["ElapsedTime"] as String) : null; }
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
        public UInt32? ErrorCode
        {
            set { ManagementObject["ErrorCode"] = value; }
            get { return ManagementObject["ErrorCode"] as UInt32?; }
        }

        /// <p>Detailed error message, if available.</p>
        public String ErrorDescription
        {
            set { ManagementObject["ErrorDescription"] = value; }
            get { return ManagementObject["ErrorDescription"] as String; }
        }

        /// <p>If <b>True</b>, the job is backgrounded.<br/>
        /// If <b>False</b>, the job is not backgrounded.
        /// </p>
        public Boolean? IsBackgroundTask
        {
            set { ManagementObject["IsBackgroundTask"] = value; }
            get { return ManagementObject["IsBackgroundTask"] as Boolean?; }
        }

        /// <p>Integer enumeration that enables the current state of the job to be determined. Refer to MSFT_StorageJobState values.</p>
        public UInt32? JobState
        {
            set { ManagementObject["JobState"] = value; }
            get { return ManagementObject["JobState"] as UInt32?; }
        }

        /// <p>Current status of the job. This might indicate the current operations being executed by or through the job.</p>
        public String JobStatus
        {
            set { ManagementObject["JobStatus"] = value; }
            get { return ManagementObject["JobStatus"] as String; }
        }

        /// <p>Indicates the time format that is used for a date/time parameter in a method signature or WMI property.<br/>
        /// <br/>
        /// <b>0x00000001 - Unknown</b> - The time format is set to its default value. Unless otherwise specified in this table, the default value is UTC = <b>1</b> for all date/time parameters.<br/>
        /// <br/>
        /// <b>0x00000002 - Local Time</b> - Time is expressed in the local time, which is the time zone determined by the operating system.<br/>
        /// <br/>
        /// <b>0x00000003 - UTC</b> - Time is expressed as Universal Time Coordinates (UTC).<br/>
        /// </p>
        public UInt32? LocalOrUtcTime
        {
            set { ManagementObject["LocalOrUtcTime"] = value; }
            get { return ManagementObject["LocalOrUtcTime"] as UInt32?; }
        }

        /// <p>Name of the job.</p>
        public String Name
        {
            set { ManagementObject["Name"] = value; }
            get { return ManagementObject["Name"] as String; }
        }

        /// <p>This string property stores the ID of the job in persistence.</p>
        public String ObjectId
        {
            set { ManagementObject["ObjectId"] = value; }
            get { return ManagementObject["ObjectId"] as String; }
        }

        /// <p>An array of integer values, where each element expresses the current status of the job or a substate of a job.</p>
        public UInt32?[] OperationalStatus
        {
            set { ManagementObject["OperationalStatus"] = value; }
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["OperationalStatus"]); }
        }

        /// <p>Description of the other recovery action, if the value of the RecoveryAction property is '<b>1</b> = Other'.</p>
        public String OtherRecoveryAction
        {
            set { ManagementObject["OtherRecoveryAction"] = value; }
            get { return ManagementObject["OtherRecoveryAction"] as String; }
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

        /// <p>Percentage that the job is complete. If the percentage is uncertain or otherwise not provided, this property is <b>null</b>.</p>
        public UInt32? PercentComplete
        {
            set { ManagementObject["PercentComplete"] = value; }
            get { return ManagementObject["PercentComplete"] as UInt32?; }
        }

        /// <p>Indication of the recommended recovery action to take when the job fails.<br/>
        /// &nbsp; <br/>
        /// <b>1 - Other</b> - Recovery action requires management interaction. Results are described in the OtherRecoveryAction property.<br/>
        /// <b>2 - Retreat</b> - Job should be paused and then resumed.<br/>
        /// <b>3 - Backoff</b> - Previous state of the job should be restored.<br/>
        /// <b>4 - Continue</b> - No pre-defined action is suggested. To continue the job, use the RequestStateChange method.<br/>
        /// <b>5 - Reset</b> - Jobs should be stopped and then restarted.<br/>
        /// <b>6 - Reboot</b> - Associated system should be rebooted.<br/>
        /// <b>7 - Unknown</b> - No information is known about the recovery action.<br/>
        /// </p>
        public UInt32? RecoveryAction
        {
            set { ManagementObject["RecoveryAction"] = value; }
            get { return ManagementObject["RecoveryAction"] as UInt32?; }
        }

        /// <p>Time at which the job started execution; null if never started.</p>
        public DateTime? StartTime
        {
            set { ManagementObject["StartTime"] = value; }
            get { return ManagementObject["StartTime"] != null ? (DateTime?)ManagementDateTimeConverter.ToDateTime(ManagementObject["StartTime"] as String) : null; }
        }

        /// <p>Strings describing the various Status property values. For example, the Status property of value <b>2</b> is described as "OK" in the StatusDescriptions property.</p>
        public String[] StatusDescriptions
        {
            set { ManagementObject["StatusDescriptions"] = value; }
            get { return ManagementObject["StatusDescriptions"] as String[]; }
        }

        /// <p>Estimate of the amount of time before the job gets deleted from the system if it is set to terminate after completion. If there is no estimate available, a default value of 99999999999999.999999:59 is returned, which represents an 8 digit day (99999999) value, followed by a 14 digit time stamp (999999:59:59.999999).</p>
        public DateTime? TimeBeforeRemoval
        {
            set { ManagementObject["TimeBeforeRemoval"] = value; }
            get { return ManagementObject["TimeBeforeRemoval"] != null ? (DateTime?)ManagementDateTimeConverter.ToDateTime(ManagementObject["TimeBeforeRemoval"] as String) : null; }
        }

        /// <p>Time at which the one of the properties in the job's status objects has changed. The setting of this property helps to isolate changes in the status object(s).</p>
        public DateTime? TimeOfLastStateChange
        {
            set { ManagementObject["TimeOfLastStateChange"] = value; }
            get { return ManagementObject["TimeOfLastStateChange"] != null ? (DateTime?)ManagementDateTimeConverter.ToDateTime(ManagementObject["TimeOfLastStateChange"] as String) : null; }
        }

        /// <p>Time that the job was queued or submitted for execution; null if not applicable.</p>
        public DateTime? TimeSubmitted
        {
            set { ManagementObject["TimeSubmitted"] = value; }
            get { return ManagementObject["TimeSubmitted"] != null ? (DateTime?)ManagementDateTimeConverter.ToDateTime(ManagementObject["TimeSubmitted"] as String) : null; }
        }

        /// <p>This string property stores the unique ID of the job.</p>
        public String UniqueId
        {
            set { ManagementObject["UniqueId"] = value; }
            get { return ManagementObject["UniqueId"] as String; }
        }


        public MSFT_StorageJob(ManagementObject obj) : base()
        {
            ManagementObject = obj;
        }

        public static IList<MSFT_StorageJob> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<MSFT_StorageJob> retVal = new List<MSFT_StorageJob>();

            ManagementScope managementScope = new ManagementScope($@"\\{computerName}\Root\Microsoft\Windows\Storage");
            managementScope.Connect();

            var queryStr = @"select * from MSFT_StorageJob";
            if (!string.IsNullOrEmpty(filter))
                queryStr += " where " + filter;

            var objectQuery = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(managementScope, objectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (var obj in searcher.Get())
            {
                retVal.Add(new MSFT_StorageJob((ManagementObject)obj));
            }

            return retVal;
        }
        public MSFT_StorageJob_RequestStateChangeReturnValue RequestStateChange(UInt32? RequestedState)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("RequestStateChange");
            // Add in-parameters values
            inParams["RequestedState"] = RequestedState;

            // Execute the method and obtain the return values.
            return new MSFT_StorageJob_RequestStateChangeReturnValue(ManagementObject.InvokeMethod("RequestStateChange", inParams, null));
        }

        public MSFT_StorageJob_GetExtendedStatusReturnValue GetExtendedStatus()
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("GetExtendedStatus");

            // Execute the method and obtain the return values.
            return new MSFT_StorageJob_GetExtendedStatusReturnValue(ManagementObject.InvokeMethod("GetExtendedStatus", inParams, null));
        }

        public MSFT_StorageJob_GetMessagesReturnValue GetMessages()
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("GetMessages");

            // Execute the method and obtain the return values.
            return new MSFT_StorageJob_GetMessagesReturnValue(ManagementObject.InvokeMethod("GetMessages", inParams, null));
        }

        public MSFT_StorageJob_GetOutParametersReturnValue GetOutParameters()
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("GetOutParameters");

            // Execute the method and obtain the return values.
            return new MSFT_StorageJob_GetOutParametersReturnValue(ManagementObject.InvokeMethod("GetOutParameters", inParams, null));
        }

        public class MSFT_StorageJob_RequestStateChangeReturnValue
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

            public MSFT_StorageJob_RequestStateChangeReturnValue(ManagementBaseObject obj) : base()
            {
                ManagementBaseObject = obj;
            }
        }
        public class MSFT_StorageJob_GetExtendedStatusReturnValue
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

            public MSFT_StorageJob_GetExtendedStatusReturnValue(ManagementBaseObject obj) : base()
            {
                ManagementBaseObject = obj;
            }
        }
        public class MSFT_StorageJob_GetMessagesReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public UInt32?[] Channels
            {
                set { ManagementBaseObject["Channels"] = value; }
                get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementBaseObject["Channels"]); }
            }

            public String[] Messages
            {
                set { ManagementBaseObject["Messages"] = value; }
                get { return ManagementBaseObject["Messages"] as String[]; }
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

            public MSFT_StorageJob_GetMessagesReturnValue(ManagementBaseObject obj) : base()
            {
                ManagementBaseObject = obj;
            }
        }
        public class MSFT_StorageJob_GetOutParametersReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public MSFT_StorageJobOutParams OutParameters
            {
                set { ManagementBaseObject["OutParameters"] = value; }
                get { return ManagementBaseObject["OutParameters"] as MSFT_StorageJobOutParams; }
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

            public MSFT_StorageJob_GetOutParametersReturnValue(ManagementBaseObject obj) : base()
            {
                ManagementBaseObject = obj;
            }
        }

    }
}
