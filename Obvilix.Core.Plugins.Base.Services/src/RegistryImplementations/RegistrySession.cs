/*
 * Opens registry hives on the local machine or on a remote computer. For a remote computer, the
 * constructor starts a background task. When the Registry/EnableRemoteRegistry setting is true,
 * that task uses a CIM session on root\cimv2 to switch a disabled RemoteRegistry service to manual
 * start and to start it if it is stopped. Each remote OpenBaseKey call waits for that task first
 * and turns access-denied errors and one IO error code into ObvilixException. Local opens skip the
 * task.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.Core.Plugins.Base.Abstractions.RegistryInterfaces;
using Obvilix.Core.Plugins.Base.Services.Settings;
using System;
using System.Runtime.ExceptionServices;
using System.IO;
using System.Threading.Tasks;

namespace Obvilix.Core.Plugins.Base.Services.RegistryImplementations
{
    internal class RegistrySession : IRegistrySession
    {

        private string _computerName;
        private readonly IReadOnlyPluginSettingProvider _settingProvider;
        private readonly IObvilixCimSessionProvider _cimSessionProvider;

        /// <summary>
        /// Completes at once for a local computer. Remote opens await it so the service is prepared
        /// first, and any exception the task threw is rethrown at that await.
        /// </summary>
        private Task remoteRegistryTask = null;   
        
        public RegistrySession(string computerName, 
                               IReadOnlyPluginSettingProvider settingProvider,
                               IObvilixCimSessionProvider cimSessionProvider)
        {
            _computerName = computerName;
            _settingProvider = settingProvider;
            _cimSessionProvider = cimSessionProvider;

            remoteRegistryTask = Task.Run(async () =>
            {
                if (isLocal(_computerName))
                    return;

                var enableRemoteRegistry = await _settingProvider.GetSetting("Registry", "EnableRemoteRegistry");

                // first lets open a WMI session to see if remote registry is enabled and if not enable it
                var remoteIObvilixCimSession = _cimSessionProvider.GetSession(_computerName, @"root\cimv2");

                // The setting is lower-cased before it is compared with "true", so a null or any
                // other value leaves the service untouched.
                if (enableRemoteRegistry?.ToLower() == "true")
                {
                    // StartMode is changed before the start check, so a disabled service can be
                    // switched and started in the same pass.
                    foreach (var service in remoteIObvilixCimSession.QueryInstances("select * from win32_service where name='RemoteRegistry'"))
                    {
                        if ("Disabled" == (service["StartMode"].Value as string))
                        {
                            remoteIObvilixCimSession.InvokeMethod(service,
                                                                 "ChangeStartMode",
                                                                 new ObvilixCimMethodParametersCollection()
                                                                 {
                                                                    new ObvilixCimMethodParameter()
                                                                    {
                                                                        Name = "StartMode",
                                                                        Value = "Manual"
                                                                    }
                                                                 });
                        }

                        // Read as a nullable bool, so a null or non-boolean value leaves started
                        // empty and no start is attempted.
                        var started = (service["Started"].Value as bool?);

                        if (started.HasValue && !started.Value)
                        {
                            remoteIObvilixCimSession.InvokeMethod(service, "StartService", null);
                        }
                    }
                }
            });
        }


        public async Task<IRegistryKey> OpenBaseKey(ObvilixRegistryHive hive, ObvilixRegistryView view = ObvilixRegistryView.Default)
        {
            // A local open neither waits for the background task nor wraps exceptions.
            if (isLocal(_computerName))
                return new ObvilixRegistryKey(Microsoft.Win32.RegistryKey.OpenBaseKey((Microsoft.Win32.RegistryHive)hive, (Microsoft.Win32.RegistryView)view));

            await remoteRegistryTask;

            try
            {
                return new ObvilixRegistryKey(Microsoft.Win32.RegistryKey.OpenRemoteBaseKey((Microsoft.Win32.RegistryHive)hive, _computerName, (Microsoft.Win32.RegistryView)view));
            }
            catch (IOException ex)
            {
                // Only an IOException whose HResult is 53 is wrapped with a documentation link;
                // other IO errors are rethrown.
                if (ex.HResult == 53)
                {
                    throw new ObvilixException(ex.Message.Trim(), ex, "") { DocumentationURL = "https://docs.vendor.example/features/Troubleshooting/Error_Codes/Network_Path_Not_Found/index.html" };
                }

                throw ex;
            }
            catch (UnauthorizedAccessException ex)
            {
                // Access-denied errors are always converted to ObvilixException.
                throw new ObvilixException(ex.Message.Trim(), ex, "") { DocumentationURL = "https://docs.vendor.example/features/Troubleshooting/Error_Codes/Access_Denied/index.html" };
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Used when making a WMI/CIM connection to know if the call should be treated locally
        /// </summary>
        /// <param name="computerName"></param>
        /// <returns></returns>
        private bool isLocal(string computerName)
        {
            // A name counts as local when it is null or empty, ".", "localhost", or when the part
            // before its first dot matches this machine's name. For example, on HOST1 the name
            // host1.corp.local counts as local.
            if (string.IsNullOrEmpty(computerName) ||
                computerName == "." ||
                computerName.Equals("localhost", StringComparison.OrdinalIgnoreCase) ||
                computerName.Split('.')[0].Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            return false;
        }
    }
}
