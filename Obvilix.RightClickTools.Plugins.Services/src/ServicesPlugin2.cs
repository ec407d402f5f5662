/*
 * Manages Windows services on a named computer: it lists them, changes their start mode or logon
 * account, and stops, starts or restarts them, all through Win32_Service queries and method calls
 * on a CIM session in root\cimv2. A registry session on HKLM in its 64-bit view supplies the
 * DelayedAutostart value. That value is read while listing, to tell delayed from plain automatic
 * start, and written when the start mode changes. The single-service operations share one pattern:
 * build a WQL query filtered by a name passed through EscapeWqlString, act on every matching
 * instance, and turn the method's numeric return code into an Exception through a switch. Listing
 * hands services to a callback one at a time. If the registry or query fails before the first
 * delivery, it falls back to a CIM-only pass without the delay flag.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.Core.Plugins.Base.Abstractions.RegistryInterfaces;
using Obvilix.Core.Plugins.Base.Services.Settings;
using Obvilix.RightClickTools.Plugins.Services.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Obvilix.RightClickTools.Plugins.Services
{
    /// <summary>
    /// Works over two channels: a CIM session for Win32_Service queries and method calls, and a
    /// registry session for the DelayedAutostart flag that separates delayed automatic start from
    /// plain automatic start.
    /// </summary>
    public class ServicesPlugin2 : IServicesPlugin
    {
        private readonly IReadOnlyPluginSettingProvider _settingProvider;

        /// <summary>
        /// Supplies the CIM session for a computer and namespace; every method here asks for
        /// root\cimv2.
        /// </summary>
        private readonly IObvilixCimSessionProvider _sessionProvider;
        /// <summary>
        /// Supplies the registry session used to open HKLM in its 64-bit view, read by ListServices
        /// and written by ChangeStartMode.
        /// </summary>
        private readonly IRegistrySessionProvider _registrySessionProvider;

        /// <summary>
        /// Only stores the three providers; every method asks them for its sessions on each call.
        /// </summary>
        public ServicesPlugin2(
            IReadOnlyPluginSettingProvider settingProvider,
            IObvilixCimSessionProvider sessionProvider,
            IRegistrySessionProvider registrySessionProvider)
        {
            _settingProvider = settingProvider;
            _sessionProvider = sessionProvider;
            _registrySessionProvider = registrySessionProvider;
        }

        /// <summary>
        /// Reports every Win32_Service instance through the callback, one service per call, and
        /// marks automatic services as delayed when the registry says so. The list passed to the
        /// callback is reused: it holds exactly one item during the call and is cleared right
        /// after, so a callback that keeps the reference sees it emptied.
        /// </summary>
        public async Task<IEnumerable<Win32_Service>> ListServices(string computerName, IGenericCallback<Win32_Service> callback)
        {
            var services = new List<Win32_Service>();

            // Obtained outside the try so the fallback in the catch can reuse the same session; if
            // GetSession itself throws, no fallback runs.
            var session = _sessionProvider.GetSession(computerName, "root\\cimv2");
            // Set once the first service has been handed to the callback; the exception filter
            // uses it so the registry-free fallback only runs when nothing has been delivered yet,
            // which keeps the caller from receiving services a second time.
            bool delivered = false;
            try
            {
                // The registry is opened before the CIM query, so a computer whose registry cannot
                // be reached fails here and drops to the fallback with nothing delivered. The key
                // is disposed when the loop ends or throws.
                using (var registryKey = await _registrySessionProvider.GetSession(computerName)
                    .OpenBaseKey(ObvilixRegistryHive.LocalMachine, ObvilixRegistryView.Registry64))
                {
                    // The query has no WHERE clause, so every service on the machine is
                    // enumerated.
                    var instances = session.QueryInstances($"select * from Win32_Service");
                    // Each instance becomes one Win32_Service that is delivered at once, so the
                    // caller can show results while enumeration continues.
                    foreach (IObvilixCimInstance service in instances)
                    {
                        bool delayedStart = false;

                        // Only services whose CIM StartMode is "Auto" need the registry lookup;
                        // for every other mode delayedStart stays false and the mapping below
                        // ignores it.
                        if ((service["StartMode"].Value as string) == "Auto")
                        {
                            // Any failure reading the subkey is swallowed, including a null
                            // serviceKey that makes GetValue throw, so one unreadable service is
                            // reported as plain Automatic instead of aborting the whole list.
                            try
                            {
                                // The service's Name is appended to the Services key path, and the
                                // key is opened read-only (false).
                                using (var serviceKey = registryKey.OpenSubKey(@"System\CurrentControlSet\Services\" + service["Name"].Value, false))
                                {
                                    // Compared through ToString, so a stored integer 1 and a
                                    // string "1" both count as delayed; a null result from
                                    // GetValue leaves delayedStart false.
                                    if (serviceKey.GetValue("DelayedAutostart")?.ToString() == "1")
                                        delayedStart = true;
                                }
                            }
                            catch
                            {
                                // ignored
                            }
                        }

                        // Each property is read with an as cast, so a null value or one of an
                        // unexpected type becomes null instead of throwing; ProcessID is filled
                        // from the CIM property spelled ProcessId.
                        var win32Service = new Win32_Service
                            {
                                DisplayName = service["DisplayName"].Value as string,
                                ErrorControl = service["ErrorControl"].Value as string,
                                ExitCode = service["ExitCode"].Value as uint?,
                                InstallDate = service["InstallDate"].Value as DateTime?,
                                Name = service["Name"].Value as string,
                                PathName = service["PathName"].Value as string,
                                ProcessID = service["ProcessId"].Value as uint?,
                                ServiceSpecificExitCode = service["ServiceSpecificExitCode"].Value as uint?,
                                ServiceType = service["ServiceType"].Value as string,
                                Started = service["Started"].Value as bool?,
                                StartName = service["StartName"].Value as string,
                                State = service["State"].Value as string,
                                Status = service["Status"].Value as string,
                                SystemCreationClassName = service["SystemCreationClassName"].Value as string,
                                SystemName = service["SystemName"].Value as string,
                                TagId = service["TagId"].Value as uint?,
                                DesktopInteract = service["DesktopInteract"].Value as bool?,
                                WaitHint = service["WaitHint"].Value as uint?,
                                Description = service["Description"].Value as string,
                                CheckPoint = service["CheckPoint"].Value as uint?,
                                Caption = service["Caption"].Value as string,
                                AcceptStop = service["AcceptStop"].Value as bool?,
                                AcceptPause = service["AcceptPause"].Value as bool?,
                                CreationClassName = service["CreationClassName"].Value as string
                            };
                        // Maps the CIM start-mode string onto ServiceStartMode; "Auto" becomes
                        // AutomaticDelayed when the registry flag was 1, otherwise Automatic. A
                        // string matching none of the five cases leaves StartMode at whatever
                        // Win32_Service initialises it to.
                        switch (service["StartMode"].Value as string)
                        {
                            case "Boot":
                                win32Service.StartMode = ServiceStartMode.Boot;
                                break;
                            case "System":
                                win32Service.StartMode = ServiceStartMode.System;
                                break;
                            case "Auto":
                                win32Service.StartMode = delayedStart ? ServiceStartMode.AutomaticDelayed : ServiceStartMode.Automatic;
                                break;
                            case "Manual":
                                win32Service.StartMode = ServiceStartMode.Manual;
                                break;
                            case "Disabled":
                                win32Service.StartMode = ServiceStartMode.Disabled;
                                break;
                        }

                        services.Add(win32Service);
                        // Set before the callback runs, so an exception thrown by the callback on
                        // the very first service skips the fallback and reaches the caller.
                        delivered = true;
                        callback.Invoke(services);
                        // Clearing after each call keeps the list at one element per callback, so
                        // services is empty whenever the loop finishes.
                        services.Clear();
                    }
                }

            }
            catch when (!delivered)
            {

                // Fallback taken only when the registry or the first query failed before anything
                // was delivered: the same CIM enumeration runs without registry access. If this
                // query fails too, its exception propagates to the caller.
                var instances = session.QueryInstances($"select * from Win32_Service");
                foreach (IObvilixCimInstance service in instances)
                {
                    // Always false on this path, so every "Auto" service is reported as Automatic,
                    // never AutomaticDelayed.
                    bool delayedStart = false;

                    // Same property mapping as the registry path above; a change to one copy needs
                    // the same change in the other to keep both paths reporting identical fields.
                    var win32Service = new Win32_Service
                        {
                            DisplayName = service["DisplayName"].Value as string,
                            ErrorControl = service["ErrorControl"].Value as string,
                            ExitCode = service["ExitCode"].Value as uint?,
                            InstallDate = service["InstallDate"].Value as DateTime?,
                            Name = service["Name"].Value as string,
                            PathName = service["PathName"].Value as string,
                            ProcessID = service["ProcessId"].Value as uint?,
                            ServiceSpecificExitCode = service["ServiceSpecificExitCode"].Value as uint?,
                            ServiceType = service["ServiceType"].Value as string,
                            Started = service["Started"].Value as bool?,
                            StartName = service["StartName"].Value as string,
                            State = service["State"].Value as string,
                            Status = service["Status"].Value as string,
                            SystemCreationClassName = service["SystemCreationClassName"].Value as string,
                            SystemName = service["SystemName"].Value as string,
                            TagId = service["TagId"].Value as uint?,
                            DesktopInteract = service["DesktopInteract"].Value as bool?,
                            WaitHint = service["WaitHint"].Value as uint?,
                            Description = service["Description"].Value as string,
                            CheckPoint = service["CheckPoint"].Value as uint?,
                            Caption = service["Caption"].Value as string,
                            AcceptStop = service["AcceptStop"].Value as bool?,
                            AcceptPause = service["AcceptPause"].Value as bool?,
                            CreationClassName = service["CreationClassName"].Value as string
                        };
                    switch (service["StartMode"].Value as string)
                    {
                        case "Boot":
                            win32Service.StartMode = ServiceStartMode.Boot;
                            break;
                        case "System":
                            win32Service.StartMode = ServiceStartMode.System;
                            break;
                        case "Auto":
                            win32Service.StartMode = delayedStart ? ServiceStartMode.AutomaticDelayed : ServiceStartMode.Automatic;
                            break;
                        case "Manual":
                            win32Service.StartMode = ServiceStartMode.Manual;
                            break;
                        case "Disabled":
                            win32Service.StartMode = ServiceStartMode.Disabled;
                            break;
                    }

                    services.Add(win32Service);
                    // Each service still arrives in its own one-item call, exactly as on the
                    // registry path.
                    callback.Invoke(services);
                    services.Clear();
                }
            }

            // Results reach the caller only through the callback; by this point every element has
            // been cleared from services.
            return services;
        }

        /// <summary>
        /// Sets the start mode of each service whose Name matches through the CIM ChangeStartMode
        /// method, and keeps the DelayedAutostart registry value in step: 1 for AutomaticDelayed,
        /// "0" for every other mode. The registry write happens before the CIM return value is
        /// examined, so a failed ChangeStartMode still leaves the registry value changed when the
        /// exception is thrown. A name with no match does nothing and raises no error.
        /// </summary>
        public async Task ChangeStartMode(string computerName, string serviceName, ServiceStartMode startMode)
        {
            var session = _sessionProvider.GetSession(computerName, "root\\cimv2");
            // Only the registry session is fetched here; HKLM itself is opened per service inside
            // the branches below.
            var registrySession = _registrySessionProvider.GetSession(computerName);

            // The name is escaped before it goes inside the single-quoted WQL literal, so a quote
            // or backslash in it cannot end the literal early.
            var services = session.QueryInstances($"select * from Win32_Service where Name='{EscapeWqlString(serviceName)}'");
            // Each matching instance gets its own CIM call, registry write and return-code check.
            foreach (IObvilixCimInstance service in services)
            {
                IObvilixCimMethodResult result = null;
                switch (startMode)
                {
                    case ServiceStartMode.Automatic:
                        result = session.InvokeMethod(service, "ChangeStartMode", new ObvilixCimMethodParametersCollection
                            {new ObvilixCimMethodParameter {Name = "StartMode", Value = "Automatic"}});
                        break;
                    // Delayed start is sent to CIM as plain "Automatic"; the delay comes only from
                    // the DelayedAutostart value written next.
                    case ServiceStartMode.AutomaticDelayed:
                        result = session.InvokeMethod(service, "ChangeStartMode", new ObvilixCimMethodParametersCollection
                            {new ObvilixCimMethodParameter {Name = "StartMode", Value = "Automatic"}});
                        // Opens HKLM in its 64-bit view; both using blocks close their keys before
                        // the return code is checked below.
                        using (var HKLM = await registrySession.OpenBaseKey(ObvilixRegistryHive.LocalMachine, ObvilixRegistryView.Registry64))
                        {
                            // Opened with write access (true). The ?. turns a null HKLM into a
                            // null serviceKey, which the check below reports with the service
                            // name.
                            using (var serviceKey = HKLM?.OpenSubKey(@"System\CurrentControlSet\Services\" + service["Name"].Value, true))
                            {
                                if (serviceKey == null)
                                    throw new NullReferenceException("Could not open the service registry key for " + service["Name"].Value);

                                // Written as the integer 1, which ListServices reads back through
                                // ToString as "1" and reports as AutomaticDelayed.
                                serviceKey.SetValue("DelayedAutostart", 1);
                            }
                        }

                        break;
                    case ServiceStartMode.Boot:
                        result = session.InvokeMethod(service, "ChangeStartMode", new ObvilixCimMethodParametersCollection
                            {new ObvilixCimMethodParameter {Name = "StartMode", Value = "Boot"}});
                        break;
                    case ServiceStartMode.Disabled:
                        result = session.InvokeMethod(service, "ChangeStartMode", new ObvilixCimMethodParametersCollection
                            {new ObvilixCimMethodParameter {Name = "StartMode", Value = "Disabled"}});
                        break;
                    case ServiceStartMode.Manual:
                        result = session.InvokeMethod(service, "ChangeStartMode", new ObvilixCimMethodParametersCollection
                            {new ObvilixCimMethodParameter {Name = "StartMode", Value = "Manual"}});
                        break;
                    case ServiceStartMode.System:
                        result = session.InvokeMethod(service, "ChangeStartMode", new ObvilixCimMethodParametersCollection
                            {new ObvilixCimMethodParameter {Name = "StartMode", Value = "System"}});
                        break;
                }

                // Every non-delayed mode clears the flag. Example: changing a delayed service to
                // Automatic writes "0" here, so ListServices then reports it as Automatic rather
                // than AutomaticDelayed.
                if (startMode != ServiceStartMode.AutomaticDelayed)
                {
                    using (var HKLM = await registrySession.OpenBaseKey(ObvilixRegistryHive.LocalMachine, ObvilixRegistryView.Registry64))
                    {
                        using (var serviceKey = HKLM?.OpenSubKey(@"System\CurrentControlSet\Services\" + service["Name"].Value, true))
                        {
                            if (serviceKey == null)
                                throw new NullReferenceException("Could not open the service registry key for " + service["Name"].Value);

                            // Written as the string "0"; ListServices only treats the text "1" as
                            // delayed, so this reads back as not delayed.
                            serviceKey.SetValue("DelayedAutostart", "0");
                        }
                    }
                }

                // ReturnValue is unboxed straight to uint, so it must hold a uint. A code of 0
                // means success, every other code throws a plain Exception with a short name, and
                // the default case appends the raw number. Because the throw sits inside the loop,
                // a failure on one matching instance stops any later ones.
                switch ((uint)result.ReturnValue.Value)
                {
                    case 0:
                        break;
                    case 1:
                        throw new Exception("Not Supported");
                    case 2:
                        throw new Exception("Access Denied");
                    case 3:
                        throw new Exception("Dependent Services Running");
                    case 4:
                        throw new Exception("Invalid Service Control");
                    case 5:
                        throw new Exception("Service Cannot Accept Control");
                    case 6:
                        throw new Exception("Service Not Active");
                    case 7:
                        throw new Exception("Service Request Timeout");
                    case 8:
                        throw new Exception("Unknown Failure");
                    case 9:
                        throw new Exception("Path Not Found");
                    case 10:
                        throw new Exception("Service Already Running");
                    case 11:
                        throw new Exception("Service Database Locked");
                    case 12:
                        throw new Exception("Service Dependency Deleted");
                    case 13:
                        throw new Exception("Service Dependency Failure");
                    case 14:
                        throw new Exception("Service Disabled");
                    case 15:
                        throw new Exception("Service Logon Failed");
                    case 16:
                        throw new Exception("Service Marked For Deletion");
                    case 17:
                        throw new Exception("Service No Thread");
                    case 18:
                        throw new Exception("Status Circular Dependency");
                    case 19:
                        throw new Exception("Status Duplicate Name");
                    case 20:
                        throw new Exception("Status Invalid Name");
                    case 21:
                        throw new Exception("Status Invalid Parameter");
                    case 22:
                        throw new Exception("Status Invalid Service Account");
                    case 23:
                        throw new Exception("Status Service Exists");
                    case 24:
                        throw new Exception("Service Already Paused");
                    default:
                        throw new Exception("Failed to change start mode with exit code " + result.ReturnValue.Value);
                }
            }
        }

        /// <summary>
        /// Stops each instance whose Name matches and throws on the first non-zero return code; a
        /// name with no match completes silently.
        /// </summary>
        public void StopService(string computerName, string serviceName)
        {
            var session = _sessionProvider.GetSession(computerName, "root\\cimv2");
            var services = session.QueryInstances($"select * from Win32_Service where Name='{EscapeWqlString(serviceName)}'");
            foreach (IObvilixCimInstance service in services)
            {
                IObvilixCimMethodResult result = session.InvokeMethod(service, "StopService");
                // The as cast yields null when ReturnValue is not a uint, and the validator sends
                // null to its default branch.
                validateStopServiceReturnValue(result.ReturnValue.Value as uint?);
            }
        }

        /// <summary>
        /// Same shape as StopService, calling the StartService method and checking with the start
        /// validator.
        /// </summary>
        public void StartService(string computerName, string serviceName)
        {
            var session = _sessionProvider.GetSession(computerName, "root\\cimv2");
            var services = session.QueryInstances($"select * from Win32_Service where Name='{EscapeWqlString(serviceName)}'");
            foreach (IObvilixCimInstance service in services)
            {
                IObvilixCimMethodResult result = session.InvokeMethod(service, "StartService");
                validateStartServiceReturnValue(result.ReturnValue.Value as uint?);
            }
        }

        /// <summary>
        /// Stops the matching service, waits up to about 30 seconds for it to report "Stopped",
        /// then starts it. The wait blocks the calling thread with Thread.Sleep, since the method
        /// is synchronous.
        /// </summary>
        public void RestartService(string computerName, string serviceName)
        {
            var session = _sessionProvider.GetSession(computerName, "root\\cimv2");
            var services = session.QueryInstances($"select * from Win32_Service where Name='{EscapeWqlString(serviceName)}'");
            foreach (IObvilixCimInstance service in services)
            {
                // Every match is stopped before waiting; a non-zero code throws here and skips
                // both the wait and the restart.
                IObvilixCimMethodResult result = session.InvokeMethod(service, "StopService");
                validateStopServiceReturnValue(result.ReturnValue.Value as uint?);
            }

            // Poll budget of 30 one-second sleeps. Example: if the service reports Stopped on the
            // fourth check, the loop has slept three times and count ends at 27.
            int count = 30;
            // Requeries on every pass so the state is current; the state is tested before count,
            // so one more query runs even when count has reached 0. First() throws
            // InvalidOperationException when no service matches the name, so an unknown name fails
            // here after the stop loop did nothing.
            while (session.QueryInstances($"select * from Win32_Service where Name='{EscapeWqlString(serviceName)}'").First()["State"].Value as string != "Stopped" && count > 0)
            {
                count--;
                Thread.Sleep(1000);
            }

            // Queried afresh so the stop check and StartService use current instances; a service
            // still not Stopped after the wait raises "Failed to stop service" without a start
            // being attempted.
            foreach (IObvilixCimInstance service in session.QueryInstances($"select * from Win32_Service where Name='{EscapeWqlString(serviceName)}'"))
            {
                if (service["State"].Value as string != "Stopped")
                {
                    throw new Exception("Failed to stop service");
                }

                // Reached only after this instance passed the Stopped check.
                IObvilixCimMethodResult result = session.InvokeMethod(service, "StartService");
                validateStartServiceReturnValue(result.ReturnValue.Value as uint?);
            }
        }

        /// <summary>
        /// Changes the logon account and password of each matching service through the CIM Change
        /// method, then validates the return code; a name with no match does nothing.
        /// </summary>
        public void ChangeLogin(string computerName, string serviceName, string username, string password)
        {
            var session = _sessionProvider.GetSession(computerName, "root\\cimv2");
            var services = session.QueryInstances($"select * from Win32_Service where Name='{EscapeWqlString(serviceName)}'");
            foreach (IObvilixCimInstance service in services)
            {
                // Only StartName and StartPassword carry new values; every other parameter is sent
                // as null, and ServiceType as the byte 0.
                IObvilixCimMethodResult result = session.InvokeMethod(service, "Change", new ObvilixCimMethodParametersCollection
                    {
                        new ObvilixCimMethodParameter { Name = "DesktopInteract", Value = null },
                        new ObvilixCimMethodParameter { Name = "DisplayName", Value = null },
                        new ObvilixCimMethodParameter { Name = "ErrorControl", Value = null },
                        new ObvilixCimMethodParameter { Name = "LoadOrderGroup", Value = null },
                        new ObvilixCimMethodParameter { Name = "LoadOrderGroupDependencies", Value = null },
                        new ObvilixCimMethodParameter { Name = "PathName", Value = null },
                        new ObvilixCimMethodParameter { Name = "ServiceDependencies", Value = null },
                        new ObvilixCimMethodParameter { Name = "ServiceType", Value = (byte)0 },
                        new ObvilixCimMethodParameter { Name = "StartMode", Value = null },
                        new ObvilixCimMethodParameter { Name = "StartName", Value = username },
                        new ObvilixCimMethodParameter { Name = "StartPassword", Value = password }
                    }
                );
                validateServiceChangeReturnValue(result.ReturnValue.Value as uint?);
            }
        }

        /// <summary>
        /// Escapes text for a single-quoted WQL literal. Backslashes are doubled first, then each
        /// quote gets a backslash; in the other order, the backslash added to each quote would be
        /// doubled too. Example: a\b'c becomes a\\b'c, then a\\b\'c. A null input returns null,
        /// which string interpolation renders as nothing, giving Name=''.
        /// </summary>
        private static string EscapeWqlString(string value)
        {
            return value?.Replace("\\", "\\\\").Replace("'", "\\'");
        }

        /// <summary>
        /// Maps a StopService return code to an exception, and returns normally on 0. A null value
        /// matches no case and falls to default. That default message ends in "exit code " with
        /// nothing after it.
        /// </summary>
        private void validateStopServiceReturnValue(uint? value)
        {
            switch (value)
            {
                case 0: //Success
                    break;
                case 1:
                    throw new Exception("The request is not supported.");
                case 2:
                    throw new Exception("The user did not have the necessary access.");
                case 3:
                    throw new Exception("The service cannot be stopped because other services that are running are dependent on it.");
                case 4:
                    throw new Exception("The requested control code is not valid, or it is unacceptable to the service.");
                case 5:
                    throw new Exception("The requested control code cannot be sent to the service because the state of the service.");
                case 6:
                    throw new Exception("The service has not been started.");
                case 7:
                    throw new Exception("The service did not respond to the start request in a timely fashion.");
                case 8:
                    throw new Exception("Unknown failure when starting the service.");
                case 9:
                    throw new Exception("The directory path to the service executable file was not found.");
                case 10:
                    throw new Exception("The service is already running.");
                case 11:
                    throw new Exception("The database to add a new service is locked.");
                case 12:
                    throw new Exception("A dependency this service relies on has been removed from the system.");
                case 13:
                    throw new Exception("The service failed to find the service needed from a dependent service.");
                case 14:
                    throw new Exception("The service has been disabled from the system.");
                case 15:
                    throw new Exception("The service does not have the correct authentication to run on the system.");
                case 16:
                    throw new Exception("This service is being removed from the system.");
                case 17:
                    throw new Exception("The service has no execution thread.");
                case 18:
                    throw new Exception("The service has circular dependencies when it starts.");
                case 19:
                    throw new Exception("A service is running under the same name.");
                case 20:
                    throw new Exception("The service name has invalid characters.");
                case 21:
                    throw new Exception("Invalid parameters have been passed to the service.");
                case 22:
                    throw new Exception("The account under which this service runs is either invalid or lacks the permissions to run the service.");
                case 23:
                    throw new Exception("The service exists in the database of services available from the system.");
                case 24:
                    throw new Exception("The service is currently paused in the system.");
                default:
                    throw new Exception("The service failed to stop with exit code " + value);
            }
        }

        /// <summary>
        /// Same code table as the stop validator, with start-specific default text. A code of 0
        /// returns normally; null or an unlisted code such as 25 falls to the default branch.
        /// </summary>
        private void validateStartServiceReturnValue(uint? value)
        {
            switch (value)
            {
                case 0: //Success
                    break;
                case 1:
                    throw new Exception("The request is not supported.");
                case 2:
                    throw new Exception("The user did not have the necessary access.");
                case 3:
                    throw new Exception("The service cannot be stopped because other services that are running are dependent on it.");
                case 4:
                    throw new Exception("The requested control code is not valid, or it is unacceptable to the service.");
                case 5:
                    throw new Exception("The requested control code cannot be sent to the service because the state of the service (Win32_BaseService.State property) is equal to 0, 1, or 2.");
                case 6:
                    throw new Exception("The service has not been started.");
                case 7:
                    throw new Exception("The service did not respond to the start request in a timely fashion.");
                case 8:
                    throw new Exception("Unknown failure when starting the service.");
                case 9:
                    throw new Exception("The directory path to the service executable file was not found.");
                case 10:
                    throw new Exception("The service is already running.");
                case 11:
                    throw new Exception("The database to add a new service is locked.");
                case 12:
                    throw new Exception("A dependency this service relies on has been removed from the system.");
                case 13:
                    throw new Exception("The service failed to find the service needed from a dependent service.");
                case 14:
                    throw new Exception("The service has been disabled from the system.");
                case 15:
                    throw new Exception("The service does not have the correct authentication to run on the system.");
                case 16:
                    throw new Exception("This service is being removed from the system.");
                case 17:
                    throw new Exception("The service has no execution thread.");
                case 18:
                    throw new Exception("The service has circular dependencies when it starts.");
                case 19:
                    throw new Exception("A service is running under the same name.");
                case 20:
                    throw new Exception("The service name has invalid characters.");
                case 21:
                    throw new Exception("Invalid parameters have been passed to the service.");
                case 22:
                    throw new Exception("The account under which this service runs is either invalid or lacks the permissions to run the service.");
                case 23:
                    throw new Exception("The service exists in the database of services available from the system.");
                case 24:
                    throw new Exception("The service is currently paused in the system.");
                default:
                    throw new Exception("The service failed to start with exit code " + value);
            }
        }

        /// <summary>
        /// Code table for the Change method used by ChangeLogin, with the same structure and null
        /// handling as the other two validators.
        /// </summary>
        private void validateServiceChangeReturnValue(uint? value)
        {
            switch (value)
            {
                case 0:
                    break; //Sucess
                case 1:
                    throw new Exception("The request is not supported.");
                case 2:
                    throw new Exception("The user did not have the necessary access.");
                case 3:
                    throw new Exception("The service cannot be stopped because other services that are running are dependent on it.");
                case 4:
                    throw new Exception("The requested control code is not valid, or it is unacceptable to the service.");
                case 5:
                    throw new Exception("The requested control code cannot be sent to the service because the state of the service (Win32_BaseService.State property) is equal to 0, 1, or 2.");
                case 6:
                    throw new Exception("The service has not been started.");
                case 7:
                    throw new Exception("The service did not respond to the start request in a timely fashion.");
                case 8:
                    throw new Exception("Unknown failure when starting the service.");
                case 9:
                    throw new Exception("The directory path to the service executable file was not found.");
                case 10:
                    throw new Exception("The service is already running.");
                case 11:
                    throw new Exception("The database to add a new service is locked.");
                case 12:
                    throw new Exception("A dependency this service relies on has been removed from the system.");
                case 13:
                    throw new Exception("The service failed to find the service needed from a dependent service.");
                case 14:
                    throw new Exception("The service has been disabled from the system.");
                case 15:
                    throw new Exception("The service does not have the correct authentication to run on the system.");
                case 16:
                    throw new Exception("This service is being removed from the system.");
                case 17:
                    throw new Exception("The service has no execution thread.");
                case 18:
                    throw new Exception("The service has circular dependencies when it starts.");
                case 19:
                    throw new Exception("A service is running under the same name.");
                case 20:
                    throw new Exception("The service name has invalid characters.");
                case 21:
                    throw new Exception("Invalid parameters have been passed to the service.");
                case 22:
                    throw new Exception("The account under which this service runs is either invalid or lacks the permissions to run the service.");
                case 23:
                    throw new Exception("The service exists in the database of services available from the system.");
                case 24:
                    throw new Exception("The service is currently paused in the system.");
                default:
                    throw new Exception("The service failed to start with exit code " + value);

            }
        }
    }
}
