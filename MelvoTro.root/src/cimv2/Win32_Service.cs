/*
 * Wraps one WMI Win32_Service instance, held in the ManagementObject property, in typed C#
 * accessors and methods, adding CheckPoint, ProcessId and WaitHint plus security-descriptor calls
 * to the base service members. Properties read and write named WMI values through the object's
 * indexer, and methods fill in-parameters, invoke the WMI method of the same name and return its
 * ReturnValue. GetInstances queries root\cimv2 on a chosen machine and wraps each result, and the
 * static Create uses the class object. GetSecurityDescriptor returns the nested result type, which
 * keeps the whole out-parameter object so both the descriptor and the code can be read. Every
 * instance member depends on ManagementObject being set first.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro
{
    namespace root.cimv2
    {
        // Win32_Service
        public class Win32_Service
        {
            // Property for managing the ManagementObject
            public ManagementObject ManagementObject { get; set; }

            // Property for retrieving and changing AcceptPause value
            public bool? AcceptPause
            {
                // The indexer throws ManagementException for a property name the loaded class
                // lacks; the as-cast maps a null or non-boolean value to null.
                get
                {
                    return ManagementObject["AcceptPause"] as bool?;
                }

                // Assignments change only the local copy: nothing in this class calls Put, so the
                // caller must commit ManagementObject for WMI to see the new value.
                set
                {
                    ManagementObject["AcceptPause"] = value;
                }
            }

            // Property for retrieving and changing AcceptStop value
            public bool? AcceptStop
            {
                get
                {
                    return ManagementObject["AcceptStop"] as bool?;
                }

                set
                {
                    ManagementObject["AcceptStop"] = value;
                }
            }

            // Property for retrieving and changing Caption value
            public string Caption
            {
                get
                {
                    return ManagementObject["Caption"] as string;
                }

                set
                {
                    ManagementObject["Caption"] = value;
                }
            }

            // Property for retrieving and changing CheckPoint value
            public uint? CheckPoint
            {
                get
                {
                    // The cast succeeds only for a boxed UInt32; any other boxed type, or an
                    // absent value, comes back as null.
                    return ManagementObject["CheckPoint"] as uint?;
                }

                set
                {
                    ManagementObject["CheckPoint"] = value;
                }
            }

            // Property for retrieving and changing CreationClassName value
            public string CreationClassName
            {
                get
                {
                    return ManagementObject["CreationClassName"] as string;
                }

                set
                {
                    ManagementObject["CreationClassName"] = value;
                }
            }

            // Property for retrieving and changing Description value
            public string Description
            {
                get
                {
                    return ManagementObject["Description"] as string;
                }

                set
                {
                    ManagementObject["Description"] = value;
                }
            }

            // Property for retrieving and changing DesktopInteract value
            public bool? DesktopInteract
            {
                get
                {
                    return ManagementObject["DesktopInteract"] as bool?;
                }

                set
                {
                    ManagementObject["DesktopInteract"] = value;
                }
            }

            // Property for retrieving and changing DisplayName value
            public string DisplayName
            {
                get
                {
                    return ManagementObject["DisplayName"] as string;
                }

                set
                {
                    ManagementObject["DisplayName"] = value;
                }
            }

            // Property for retrieving and changing ErrorControl value
            public string ErrorControl
            {
                get
                {
                    return ManagementObject["ErrorControl"] as string;
                }

                set
                {
                    ManagementObject["ErrorControl"] = value;
                }
            }

            // Property for retrieving and changing ExitCode value
            public uint? ExitCode
            {
                get
                {
                    return ManagementObject["ExitCode"] as uint?;
                }

                set
                {
                    ManagementObject["ExitCode"] = value;
                }
            }

            // Property for retrieving and changing InstallDate value
            public DateTime? InstallDate
            {
                get
                {
                    // Tested first because the converter needs a DMTF string; a missing date
                    // yields null without any parse attempt.
                    if (ManagementObject["InstallDate"] != null)
                    {
                        // Parses the DMTF form yyyymmddHHMMSS.mmmmmmsUUU, with sUUU a signed UTC
                        // offset in minutes, into a DateTime.
                        return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
                    }
                    else
                    {
                        return null;
                    }
                }

                set
                {
                    // A present value is written as a DMTF string; null clears the property in the
                    // local copy.
                    ManagementObject["InstallDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
                }
            }

            // Property for retrieving and changing Name value
            public string Name
            {
                get
                {
                    return ManagementObject["Name"] as string;
                }

                set
                {
                    ManagementObject["Name"] = value;
                }
            }

            // Property for retrieving and changing PathName value
            public string PathName
            {
                get
                {
                    return ManagementObject["PathName"] as string;
                }

                set
                {
                    ManagementObject["PathName"] = value;
                }
            }

            // Property for retrieving and changing ProcessId value
            public uint? ProcessId
            {
                get
                {
                    // Null means the value was absent or not a UInt32; the getter does not tell
                    // those apart.
                    return ManagementObject["ProcessId"] as uint?;
                }

                set
                {
                    ManagementObject["ProcessId"] = value;
                }
            }

            // Property for retrieving and changing ServiceSpecificExitCode value
            public uint? ServiceSpecificExitCode
            {
                get
                {
                    return ManagementObject["ServiceSpecificExitCode"] as uint?;
                }

                set
                {
                    ManagementObject["ServiceSpecificExitCode"] = value;
                }
            }

            // Property for retrieving and changing ServiceType value
            public string ServiceType
            {
                get
                {
                    return ManagementObject["ServiceType"] as string;
                }

                set
                {
                    ManagementObject["ServiceType"] = value;
                }
            }

            // Property for retrieving and changing Started value
            public bool? Started
            {
                get
                {
                    return ManagementObject["Started"] as bool?;
                }

                set
                {
                    ManagementObject["Started"] = value;
                }
            }

            // Property for retrieving and changing StartMode value
            public string StartMode
            {
                get
                {
                    return ManagementObject["StartMode"] as string;
                }

                set
                {
                    ManagementObject["StartMode"] = value;
                }
            }

            // Property for retrieving and changing StartName value
            public string StartName
            {
                get
                {
                    return ManagementObject["StartName"] as string;
                }

                set
                {
                    ManagementObject["StartName"] = value;
                }
            }

            // Property for retrieving and changing State value
            public string State
            {
                get
                {
                    return ManagementObject["State"] as string;
                }

                set
                {
                    ManagementObject["State"] = value;
                }
            }

            // Property for retrieving and changing Status value
            public string Status
            {
                get
                {
                    return ManagementObject["Status"] as string;
                }

                set
                {
                    ManagementObject["Status"] = value;
                }
            }

            // Property for retrieving and changing SystemCreationClassName value
            public string SystemCreationClassName
            {
                get
                {
                    return ManagementObject["SystemCreationClassName"] as string;
                }

                set
                {
                    ManagementObject["SystemCreationClassName"] = value;
                }
            }

            // Property for retrieving and changing SystemName value
            public string SystemName
            {
                get
                {
                    return ManagementObject["SystemName"] as string;
                }

                set
                {
                    ManagementObject["SystemName"] = value;
                }
            }

            // Property for retrieving and changing TagId value
            public uint? TagId
            {
                get
                {
                    return ManagementObject["TagId"] as uint?;
                }

                set
                {
                    ManagementObject["TagId"] = value;
                }
            }

            // Property for retrieving and changing WaitHint value
            public uint? WaitHint
            {
                get
                {
                    // Read with the same uint? cast as CheckPoint, so the same null rules apply.
                    return ManagementObject["WaitHint"] as uint?;
                }

                set
                {
                    ManagementObject["WaitHint"] = value;
                }
            }


            // Constructor 
            public Win32_Service(ManagementObject obj)
            {
                // Kept without a null check; a null obj surfaces only when a property or method is
                // first used.
                ManagementObject = obj;
            }

            // Static method to get all instances of the class
            public static IList<Win32_Service> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
            {
                // Results are copied into a list so they remain in hand after the searcher and
                // collection are disposed by the using blocks.
                var result = new List<Win32_Service>();
                // "." targets the local machine as \\.\root\cimv2; "SRV1" would give
                // \\SRV1\root\cimv2.
                var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
                // Connecting up front makes a connection failure throw here rather than during the
                // query.
                scope.Connect();

                var selectQuery = "select * from Win32_Service";
                if (!String.IsNullOrEmpty(filter))
                {
                    // Appended verbatim after " where ": "StartMode = 'Auto'" gives "select * from
                    // Win32_Service where StartMode = 'Auto'". A null or empty filter skips this.
                    selectQuery += " where " + filter;
                }

                var query = new ObjectQuery(selectQuery);
                using (var searcher = new ManagementObjectSearcher(scope, query))
                {
                    // TimeSpan(0, connectTimeout, 0) reads the argument as minutes, so the default
                    // 20 waits up to 20 minutes; it governs the query, not the earlier Connect.
                    searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                    using (var collection = searcher.Get())
                    {
                        // No match gives an empty list rather than null; each returned object
                        // becomes one wrapper.
                        foreach (ManagementObject wmiObj in collection)
                        {
                            result.Add(new Win32_Service(wmiObj));
                        }
                    }
                }
                return result;
            }

            // Available methods:
            // uint32 StartService();
            public uint? StartService()
            {
                // Shared pattern for the parameterless calls: get the in-parameters, invoke on
                // this instance, cast ReturnValue. The code is returned uninterpreted, and null
                // means it was absent or not a UInt32.
                var inParams = ManagementObject.GetMethodParameters("StartService");
                var outParams = ManagementObject.InvokeMethod("StartService", inParams, null);
                return outParams["ReturnValue"] as uint?;
            }
            // uint32 StopService();
            public uint? StopService()
            {
                var inParams = ManagementObject.GetMethodParameters("StopService");
                var outParams = ManagementObject.InvokeMethod("StopService", inParams, null);
                return outParams["ReturnValue"] as uint?;
            }
            // uint32 PauseService();
            public uint? PauseService()
            {
                var inParams = ManagementObject.GetMethodParameters("PauseService");
                var outParams = ManagementObject.InvokeMethod("PauseService", inParams, null);
                return outParams["ReturnValue"] as uint?;
            }
            // uint32 ResumeService();
            public uint? ResumeService()
            {
                var inParams = ManagementObject.GetMethodParameters("ResumeService");
                var outParams = ManagementObject.InvokeMethod("ResumeService", inParams, null);
                return outParams["ReturnValue"] as uint?;
            }
            // uint32 InterrogateService();
            public uint? InterrogateService()
            {
                var inParams = ManagementObject.GetMethodParameters("InterrogateService");
                var outParams = ManagementObject.InvokeMethod("InterrogateService", inParams, null);
                return outParams["ReturnValue"] as uint?;
            }
            // uint32 UserControlService(
            // 	[in] uint8 ControlCode);
            public uint? UserControlService(Byte ControlCode)
            {
                var inParams = ManagementObject.GetMethodParameters("UserControlService");
                // Byte matches the uint8 ControlCode parameter, so no conversion happens when it
                // is boxed into the slot.
                inParams["ControlCode"] = ControlCode;
                var outParams = ManagementObject.InvokeMethod("UserControlService", inParams, null);
                return outParams["ReturnValue"] as uint?;
            }
            // static uint32 Create(
            // 	[in] boolean DesktopInteract,
            // 	[in] string DisplayName,
            // 	[in] uint8 ErrorControl,
            // 	[in] string LoadOrderGroup,
            // 	[in, ArrayType("Indexed") ] string LoadOrderGroupDependencies = "",
            // 	[in] string Name,
            // 	[in] string PathName,
            // 	[in, ArrayType("Indexed") ] string ServiceDependencies = "",
            // 	[in] uint8 ServiceType,
            // 	[in] string StartMode,
            // 	[in] string StartName,
            // 	[in] string StartPassword);
            public static uint? Create(bool? DesktopInteract, string DisplayName, Byte ErrorControl, string LoadOrderGroup, string[] LoadOrderGroupDependencies, string Name, string PathName, string[] ServiceDependencies, Byte ServiceType, string StartMode, string StartName, string StartPassword, string computerName = ".")
            {
                // No instance exists yet, so Create runs on the class object at
                // \\<computerName>\:Win32_Service, which is disposed after ReturnValue is read.
                using (ManagementClass mgmtClass = new ManagementClass(@"\\" + computerName + @"\:Win32_Service"))
                {
                    // Every parameter is set by name and stored as given, nulls and null arrays
                    // included.
                    var inParams = mgmtClass.GetMethodParameters("Create");
                    inParams["DesktopInteract"] = DesktopInteract;
                    inParams["DisplayName"] = DisplayName;
                    inParams["ErrorControl"] = ErrorControl;
                    inParams["LoadOrderGroup"] = LoadOrderGroup;
                    inParams["LoadOrderGroupDependencies"] = LoadOrderGroupDependencies;
                    inParams["Name"] = Name;
                    inParams["PathName"] = PathName;
                    inParams["ServiceDependencies"] = ServiceDependencies;
                    inParams["ServiceType"] = ServiceType;
                    inParams["StartMode"] = StartMode;
                    inParams["StartName"] = StartName;
                    inParams["StartPassword"] = StartPassword;
                    var outParams = mgmtClass.InvokeMethod("Create", inParams, null);
                    // Only the code is returned; a wrapper for the new service has to be fetched
                    // separately, for example through GetInstances filtered on Name.
                    return outParams["ReturnValue"] as uint?;
                }
            }
            // uint32 Change(
            // 	[in] boolean DesktopInteract,
            // 	[in] string DisplayName,
            // 	[in] uint8 ErrorControl,
            // 	[in] string LoadOrderGroup,
            // 	[in, ArrayType("Indexed") ] string LoadOrderGroupDependencies = "",
            // 	[in] string PathName,
            // 	[in, ArrayType("Indexed") ] string ServiceDependencies = "",
            // 	[in] uint8 ServiceType,
            // 	[in] string StartMode,
            // 	[in] string StartName,
            // 	[in] string StartPassword);
            public uint? Change(bool? DesktopInteract, string DisplayName, Byte ErrorControl, string LoadOrderGroup, string[] LoadOrderGroupDependencies, string PathName, string[] ServiceDependencies, Byte ServiceType, string StartMode, string StartName, string StartPassword)
            {
                // Acts on the service held in ManagementObject; there is no Name parameter here,
                // and each argument is copied in unchanged.
                var inParams = ManagementObject.GetMethodParameters("Change");
                inParams["DesktopInteract"] = DesktopInteract;
                inParams["DisplayName"] = DisplayName;
                inParams["ErrorControl"] = ErrorControl;
                inParams["LoadOrderGroup"] = LoadOrderGroup;
                inParams["LoadOrderGroupDependencies"] = LoadOrderGroupDependencies;
                inParams["PathName"] = PathName;
                inParams["ServiceDependencies"] = ServiceDependencies;
                inParams["ServiceType"] = ServiceType;
                inParams["StartMode"] = StartMode;
                inParams["StartName"] = StartName;
                inParams["StartPassword"] = StartPassword;
                var outParams = ManagementObject.InvokeMethod("Change", inParams, null);
                return outParams["ReturnValue"] as uint?;
            }
            // uint32 ChangeStartMode(
            // 	[in] string StartMode);
            public uint? ChangeStartMode(string StartMode)
            {
                var inParams = ManagementObject.GetMethodParameters("ChangeStartMode");
                // The single in-parameter, passed through as given.
                inParams["StartMode"] = StartMode;
                var outParams = ManagementObject.InvokeMethod("ChangeStartMode", inParams, null);
                return outParams["ReturnValue"] as uint?;
            }
            // uint32 Delete();
            public uint? Delete()
            {
                // After the call the wrapper still holds its old ManagementObject; nothing here
                // refreshes or clears it.
                var inParams = ManagementObject.GetMethodParameters("Delete");
                var outParams = ManagementObject.InvokeMethod("Delete", inParams, null);
                return outParams["ReturnValue"] as uint?;
            }
            // Win32_Service_GetSecurityDescriptorReturnValue GetSecurityDescriptor();
            public Win32_Service_GetSecurityDescriptorReturnValue GetSecurityDescriptor()
            {
                // This WMI method takes no in-parameters, so the fetched parameter object is
                // passed on without changes.
                var inParams = ManagementObject.GetMethodParameters("GetSecurityDescriptor");
                var outParams = ManagementObject.InvokeMethod("GetSecurityDescriptor", inParams, null);
                // The whole out-parameter object is wrapped rather than only ReturnValue, so the
                // caller can read both the descriptor and the code from one result.
                return new Win32_Service_GetSecurityDescriptorReturnValue(outParams);
            }
            // uint32 SetSecurityDescriptor(
            // 	[in] Win32_SecurityDescriptor Descriptor);
            public uint? SetSecurityDescriptor(Win32_SecurityDescriptor Descriptor)
            {
                var inParams = ManagementObject.GetMethodParameters("SetSecurityDescriptor");
                // The descriptor's underlying ManagementObject is what WMI receives; a null
                // Descriptor passes null for the parameter.
                inParams["Descriptor"] = Descriptor == null ? null : Descriptor.ManagementObject;
                var outParams = ManagementObject.InvokeMethod("SetSecurityDescriptor", inParams, null);
                // Only the code is returned, uninterpreted; null means ReturnValue was absent or
                // not a UInt32.
                return outParams["ReturnValue"] as uint?;
            }
            // Available methods for returnt types
            // Win32_Service_GetSecurityDescriptorReturnValue
            public class Win32_Service_GetSecurityDescriptorReturnValue
            {
                // Property for managing the ManagementBaseObject
                public ManagementBaseObject ManagementBaseObject { get; set; }

                // Property for retrieving and changing Descriptor value
                public Win32_SecurityDescriptor Descriptor
                {
                    get
                    {
                        // The descriptor arrives as an embedded object inside the out-parameters;
                        // if it is absent or of another type, the as-cast yields null.
                        var embedded = ManagementBaseObject["Descriptor"] as ManagementBaseObject;
                        // The embedded object is passed with the fixed path string \\.\root\cimv2
                        // to CIM_VolatileStorage.ToInstance, and its result is wrapped in a
                        // Win32_SecurityDescriptor; an absent descriptor returns null without
                        // either call.
                        return embedded == null ? null : new Win32_SecurityDescriptor(CIM_VolatileStorage.ToInstance("\\\\.\\root\\cimv2", embedded));
                    }

                    set
                    {
                        // Stores the wrapped descriptor's ManagementObject into this out-parameter
                        // object only, with null clearing it; WMI is not contacted.
                        ManagementBaseObject["Descriptor"] = value == null ? null : value.ManagementObject;
                    }
                }

                // Property for retrieving and changing ReturnValue value
                public uint? ReturnValue
                {
                    get
                    {
                        // Same uint? cast as the service methods use, so an absent or non-UInt32
                        // code reads as null.
                        return ManagementBaseObject["ReturnValue"] as uint?;
                    }

                    set
                    {
                        ManagementBaseObject["ReturnValue"] = value;
                    }
                }


                public Win32_Service_GetSecurityDescriptorReturnValue(ManagementBaseObject obj)
                {
                    // Held without a null check; a null obj makes the first property access throw
                    // NullReferenceException.
                    ManagementBaseObject = obj;
                }
            }

        };
    };
};
