/*
 * Opens a folder on each selected device, either in a configured alternate explorer or through the
 * shell, with subclasses supplying the folder path through GetPath. Execute reads its settings
 * once and may ping each device first. If the folder is missing or access throws, it calls
 * GetCredentials, whose true result makes Execute skip that computer. GetCredentials may prompt
 * and then restart this same plugin type for one computer. Unreachable computers are reported
 * together at the end, after which the executor is shut down.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.Plugins.Base.Services.Settings;
using Obvilix.Credentials;
using Obvilix.RightClickTools.ConsoleExtension.Settings;

namespace Obvilix.RightClickTools.Plugin.Device.OpenFolder
{
   public abstract class OpenDeviceFolderBase : SingleDeviceBasePlugin
   {
      private readonly IRightClickToolsSettingProvider _rctSettingProvider;
      private readonly IReadOnlyPluginSettingProvider _settingProvider;

      /// <summary>
      /// Receives the ping target chosen in Execute, which is the IP address rather than the name
      /// when UseIP is on and an address is known.
      /// </summary>
      public abstract string GetPath(string computerName);

      protected OpenDeviceFolderBase(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, IRightClickToolsSettingProvider rctSettingProvider, IReadOnlyPluginSettingProvider settingProvider) : base(serviceProvider, deviceUtilities)
      {
         _rctSettingProvider = rctSettingProvider;
         _settingProvider = settingProvider;
      }

      public override Task<bool> UserHasPermission()
      {
         return _serviceProvider.PermissionService.UserHasPermission("LocalActions", "OpenCShare");
      }

      public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer)
      {
         var computersNotOn = new List<string>();
         // When this is non-empty, the existence check, the access check and the credential prompt
         // are all bypassed.
         var explorerPath = _rctSettingProvider.GetAlternateExplorerPath();
         var useIp = await _serviceProvider.SettingProvider.UseIP();
         var pingBeforeRunningTools = await _settingProvider.PingComputerBeforeRunningTools();

         foreach (var computer in computers)
         {
            // The same value drives both the ping and GetPath, so switching to the IP changes the
            // folder path too.
            var ping = computer.Name;

            // If your environment can't resolve computer->computer pings, then this setting must be used
            if (useIp && !string.IsNullOrEmpty(computer.IpAddress))
            {
               ping = computer.IpAddress;
            }

            // The ping only happens when the setting is on; otherwise every computer goes on to
            // the folder steps.
            if (pingBeforeRunningTools && !_deviceUtils.ComputerRespondsToPing(ping))
            {
               computersNotOn.Add(computer.Name);
               continue;
            }

            var path = GetPath(ping);

            // Handle alternate explorer path
            if (!string.IsNullOrEmpty(explorerPath))
            {
               _logger.LogDebug($"Execute() - Starting process '{explorerPath}' '{path}'");
               // The quotes keep a path with spaces as a single argument to the alternate
               // explorer.
               Process.Start(explorerPath, $"\"{path}\"");
               continue;
            }

            // Handle default explorer path
            try
            {
               if (!Directory.Exists(GetPath(ping)))
               {
                  _logger.LogDebug($"Execute() - Could not find folder {path}");
                  // A false result means a stored credential already exists, so the code falls
                  // through to the access probe instead of skipping.
                  if (GetCredentials(computer.Name, computer.IpAddress, computer.ResourceID, siteCode, siteServer))
                  {
                     continue;
                  }
               }

               //force it to throw when access to the folder is denied
               Directory.GetFiles(GetPath(ping));
            }
            catch (Exception e)
            {
               // Reached when the folder is missing and a credential exists, or on access denied;
               // a false result still falls through and tries to open the folder.
               _logger.LogError(e, "Execute()");
               if (GetCredentials(computer.Name, computer.IpAddress, computer.ResourceID, siteCode, siteServer))
               {
                  continue;
               }
            }

            _logger.LogDebug($"Execute() - Starting process '{path}'");

            try
            {
               Process.Start(path.ToString());
            }
            catch (Exception e)
            {
               _logger.LogError(e, "Execute()");
               // Falls back to an elevated explorer.exe through the runas verb when the direct
               // shell open throws.
               Process.Start(new ProcessStartInfo("explorer.exe", path)
               {
                  Verb = "runas"
               });
            }
         }

         // One missing computer is named in the dialog, while two or more are only counted there
         // and listed in the log.
         if (computersNotOn.Count == 1)
         {
            MessageBox.Show($"{computersNotOn[0]} was not on");
            _logger.LogWarning($"Execute() - {computersNotOn[0]} was not on");
         }
         else if (computersNotOn.Count > 1)
         {
            MessageBox.Show($"{computersNotOn.Count} computers were not on");
            _logger.LogWarning($"Execute() - The following computers were not on: {string.Join(",", computersNotOn)}");
         }

         // Runs after every computer is handled, including when GetCredentials has started a new
         // run.
         _serviceProvider.PluginExecutor.Shutdown();
      }

      protected bool GetCredentials(string computerName, string ip, uint? resourceId, string siteCode, string siteServer)
      {
         // The lookup is keyed on the computer name alone as a generic credential, so an IP-based
         // path still checks the name.
         var credential = new CredentialManagement.Credential
         {
            Target = computerName,
            Type = CredentialManagement.CredentialType.Generic
         };

         if (credential.Exists())
         {
            return false;
         }

         // Try to get credentials
         var credentials = CredentialPrompt.Show("Please enter your username and password", $"Connecting to {computerName}. Note that it may take a minute before explorer.exe is aware of these credentials.  If you see an Access Denied message, try running the action again.", computerName, false, true);

         //Handles if they cancelled the credential prompt
         if (credentials == null)
         {
            // A cancelled prompt returns true, so Execute skips the computer without opening
            // anything.
            return true;
         }

         var parameters = new InputParameters
         {
            SiteCode = siteCode,
            SiteServer = siteServer
         };

         // The ResourceID entry is added below only when known, so the parameter row has two or
         // three keys.
         var dict = new Dictionary<string, object>
         {
            { "Name", computerName },
            { "IP Address", ip }
         };

         if (resourceId != null)
         {
            dict.Add("ResourceID", resourceId);
         }

         parameters.Parameters.Add(dict);

         // This restarts the same concrete plugin with the site values and this one-computer row.
         _serviceProvider.PluginExecutor.Start(GetType(), parameters);
         return true;
      }
   }
}
