namespace Obvilix.Core.Plugins.PowerShellPlugin
{
    using Microsoft.Extensions.Logging;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Management.Automation;
    using System.Threading.Tasks;
    using Obvilix.Core.DataStructures;
    using Obvilix.Core.Plugins.PowerShell.Abstractions;
    using Obvilix.Core.Plugins.Base.Abstractions;
    using Microsoft.Extensions.Configuration;
    using Obvilix.Core.Plugins.Base.Extensions;
    using Microsoft.Extensions.Logging.Abstractions;
    using System.Net;
    using System.Net.Sockets;
    using System.Net.NetworkInformation;
    using System.IO;
    using System.Text;
    using System.Management.Automation.Runspaces;
    using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
    using Obvilix.Core.Plugins.Base.Services.Settings;
    using DictionaryExtensions = Obvilix.Core.Plugins.Base.DictionaryExtensions;
    using PSLogLevel = Obvilix.Core.Plugins.PowerShell.Abstractions.LogLevel;

    public sealed class PowerShellPlugin : IPowerShellPlugin, IObvilixServerPluginInterface, IDisposable
    {
        readonly ConcurrentBag<Runspace> _availableRunspaces = new ConcurrentBag<Runspace>();
        const int DefaultNumberOfRunspaces = 20;
        bool _disposed;
        private string Name => "PowerShell";
        readonly IReadOnlyPluginSettingProvider _settingProvider;
        readonly IObvilixCimSessionProvider _sessionProvider;
        private readonly ILogger<PowerShellPlugin> _logger;

        public PowerShellPlugin(
            IReadOnlyPluginSettingProvider settingProvider,
            IObvilixCimSessionProvider sessionProvider,
            IConfiguration configuration,
            Microsoft.Extensions.Logging.ILogger<PowerShellPlugin> logger)
        {           
            _settingProvider = settingProvider;
            _sessionProvider = sessionProvider;
            _logger = logger;
            int numRunspaces = DefaultNumberOfRunspaces;
            IConfigurationSection pluginSection = configuration.GetPluginSection(Name);

            if (pluginSection.Exists())
            {
                int configuredRunspaces = pluginSection.GetValue<int>("NumberOfRunspaces");
                _logger.LogDebug("Found custom plugin configuration with NumberOfRunspaces value {NumberOfRunspaces}", configuredRunspaces);
                numRunspaces = configuredRunspaces;
            }

            for (int i = 0; i < numRunspaces; i++)
            {
                var runspace = RunspaceFactory.CreateRunspace();
                runspace.Open();
                runspace.AvailabilityChanged += RunspaceAvailabilityChanged;
                _availableRunspaces.Add(runspace);
                _disposed = false;
            }
        }        

        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }
            foreach (var runspace in _availableRunspaces)
            {
                runspace.Dispose();
            }
            _disposed = true;
        }

        private void RunspaceAvailabilityChanged(object sender, RunspaceAvailabilityEventArgs e)
        {
            var runspace = sender as Runspace;
            if (runspace.RunspaceAvailability == RunspaceAvailability.Available)
            {
                _availableRunspaces.Add(runspace);
            }
        }

        Runspace GetRunspace()
        {
            Runspace ssToReturn = null;
            while (ssToReturn == null || ssToReturn.RunspaceAvailability != RunspaceAvailability.Available)
            {
                _availableRunspaces.TryTake(out ssToReturn);
            }
            return ssToReturn;
        }

        Runspace GetRunspace(string computerName)
        {
            string domainName = IPGlobalProperties.GetIPGlobalProperties().DomainName;
            string name = Environment.MachineName;
            if (!name.EndsWith(domainName))
            {
                name = $"{Environment.MachineName}.{domainName}";
            }
            var host = Dns.GetHostEntry(Environment.MachineName);
            var machineName = host.HostName;
            if (string.IsNullOrEmpty(computerName) || 
                computerName.ToLower() == "localhost" || 
                computerName.ToLower() == Environment.MachineName.ToLower() ||
                computerName.ToLower() == name.ToLower() ||
                computerName.ToLower() == machineName.ToLower())
            {
                return GetRunspace();
            }
            var connectionInfo = new WSManConnectionInfo(new Uri($"http://{computerName}:5985/wsman"));
            var runspace = RunspaceFactory.CreateRunspace(connectionInfo);
            runspace.Open();
            return runspace;
        }

        public void RunPowerShellScriptBlockViaFile(string script, IEnumerable<KeyValuePair<string, object>> parameters = null, string computerName = "",  bool showDebugStream = false, bool showErrorStream = false, bool showInformationStream = false, bool showVerboseStream = false, bool showWarningStream = false, bool showProgressStream = false)
        {
            string param = "";
            if (parameters != null)
            {
                foreach (var p in parameters)
                {
                    param = $"{param} {QuoteArgument($"{p.Key}={p.Value?.ToString()}")}";
                }
            }
            var path = GetFolderPath(computerName, Path.Combine(@"C:\Windows\Temp", "recastscript.ps1"));
            File.WriteAllText(path, script);            
            var session = _sessionProvider.GetSession(computerName, "root\\cimv2");
            var className = "Win32_Process";
            var methodName = "Create";
            var methodParameters = new ObvilixCimMethodParametersCollection();
            methodParameters.Add(new ObvilixCimMethodParameter { Name = "CommandLine", Value = $"Powershell.exe -ExecutionPolicy Bypass -File {QuoteArgument(path)}{param}" });
            methodParameters.Add(new ObvilixCimMethodParameter { Name = "CurrentDirectory", Value = null });
            methodParameters.Add(new ObvilixCimMethodParameter { Name = "ProcessStartupInformation", Value = null });
            session.InvokeMethod(className, methodName, methodParameters);
        }

        private static string QuoteArgument(string value)
        {
            var sb = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in value ?? string.Empty)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                sb.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes);
                backslashes = 0;
                sb.Append(c);
            }
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }

        public async Task<IEnumerable<Dictionary<string, object>>> RunPowerShellScriptBlock(string script, IGenericCallback callback, IEnumerable<KeyValuePair<string, object>> parameters = null, string computerName = "", bool showDebugStream = false, bool showErrorStream = false, bool showInformationStream = false, bool showVerboseStream = false, bool showWarningStream = false, bool showProgressStream = false)
        {
            await CheckPowerShellPrerequisites(computerName);
            var results = new List<Dictionary<string, object>>();
            if (string.IsNullOrEmpty(computerName))
            {
                computerName = "localhost";
            }
            var psInvocationSetting = new PSInvocationSettings();
            Runspace runspace = GetRunspace(computerName);
            using (PowerShell shell = PowerShell.Create())
            {                
                shell.Runspace = runspace;
                AddErrorStream(shell, callback, showErrorStream);
                if (showProgressStream)
                {
                    AddProgressStream(shell, callback);
                }

                if (showWarningStream)
                {
                    AddWarningStream(shell, callback);
                }

                if (showDebugStream)
                {
                    AddDebugStream(shell, callback);
                }

                if (showVerboseStream)
                {
                    AddVerboseStream(shell, callback);
                }

                if (showInformationStream)
                {
                    AddInformationStream(shell, callback);
                }
                using (var script_ = shell.AddScript(script))
                {
                    PSDataCollection<PSObject> outputCollection = null;

                    if (parameters != null)
                    {
                        foreach (var parameter in parameters)
                        {
                            shell.AddParameter(parameter.Key, parameter.Value);                            
                        }
                    }
                    using (var outputBuffer = new PSDataCollection<PSObject>())
                    {
                        outputBuffer.DataAdded += (sender, e) =>
                        {
                            var psOutputBuffer = sender as PSDataCollection<PSObject>;
                            PSObject psObject = psOutputBuffer[e.Index];
                            var logresult = new LogResult
                            {
                                Message = psObject.ToString(),
                                Time = DateTime.Now,
                                LogLevel = PSLogLevel.Output
                            };
                            callback.Invoke(new List<ObvilixResult> { ObvilixResult.Success(logresult) });
                            object thing = psObject?.BaseObject ?? psObject?.ToString();
                            if (thing != null)
                            {
                                callback.Invoke(new List<ObvilixResult> { ObvilixResult.Success(thing) });
                                results.Add(DictionaryExtensions.ToDictionary(thing));
                            }
                        };
                        shell.Invoke(outputCollection, outputBuffer, psInvocationSetting);
                    }
                }
            }
            runspace.Close();
            return results;
        }

        private void AddProgressStream(PowerShell shell, IGenericCallback callback)
        {
            shell.Streams.Progress.DataAdded += (sender, e) =>
            {
                var buffer = sender as PSDataCollection<ProgressRecord>;
                var progressresult = new ProgressResult
                {
                    Maximum = 100,
                    Value = buffer[e.Index].PercentComplete,
                    HeaderText = buffer[e.Index].Activity
                };
                progressresult.ProgressText = "";
                if (buffer[e.Index].StatusDescription != null)
                {
                    progressresult.ProgressText += $"{buffer[e.Index].StatusDescription} ";
                }
                if (buffer[e.Index].CurrentOperation != null)
                {
                    progressresult.ProgressText += $"{buffer[e.Index].CurrentOperation} ";
                }
                if (buffer[e.Index].SecondsRemaining != -1)
                {
                    progressresult.ProgressText += $"Seconds Remaining: {buffer[e.Index].SecondsRemaining.ToString()} ";
                }
                if (buffer[e.Index].PercentComplete != -1)
                {
                    progressresult.ProgressText += $"{buffer[e.Index].PercentComplete.ToString()}%";
                }
                callback.Invoke(new List<ObvilixResult> { ObvilixResult.Success(progressresult) });
            };
        }

        private void AddErrorStream(PowerShell shell, IGenericCallback callback, bool fullStream)
        {
            shell.Streams.Error.DataAdded += (sender, e) =>
            {
                var buffers = sender as PSDataCollection<ErrorRecord>;
                var errorRecord = buffers[e.Index];
                var obvilixResult = new ObvilixResult();
                if (fullStream)
                {
                    var errorLog = new LogResult
                    {
                        Message = buffers[e.Index].Exception?.Message,
                        Time = DateTime.Now,
                        LogLevel = PSLogLevel.EnhancedErrorLog
                    };
                    obvilixResult = ObvilixResult.Failure(errorRecord?.Exception);
                    obvilixResult.Result = errorLog;
                }
                else
                {
                    obvilixResult = ObvilixResult.Failure(errorRecord?.Exception.Message);
                }                
                callback.Invoke(new List<ObvilixResult> { obvilixResult });
            };
        }

        private void AddWarningStream(PowerShell shell, IGenericCallback callback)
        {
            shell.Streams.Warning.DataAdded += (sender, e) =>
            {
                var buffers = sender as PSDataCollection<WarningRecord>;
                var warningLog = new LogResult
                {
                    Message = buffers[e.Index].Message,
                    Time = DateTime.Now,
                    LogLevel = PSLogLevel.Warning
                };
                callback.Invoke(new List<ObvilixResult> { ObvilixResult.Success(warningLog) });
            };
        }

        private void AddDebugStream(PowerShell shell, IGenericCallback callback)
        {
            shell.Runspace.SessionStateProxy.SetVariable("DebugPreference", "Continue");
            shell.Streams.Debug.DataAdded += (sender, e) =>
            {
                var buffers = sender as PSDataCollection<DebugRecord>;
                var debugLog = new LogResult
                {
                    Message = buffers[e.Index].Message,
                    Time = DateTime.Now,
                    LogLevel = PSLogLevel.EnhancedOutput
                };
                callback.Invoke(new List<ObvilixResult> { ObvilixResult.Success(debugLog) });
            };
        }

        private void AddVerboseStream(PowerShell shell, IGenericCallback callback)
        {
            shell.Runspace.SessionStateProxy.SetVariable("VerbosePreference", "Continue");
            shell.Streams.Verbose.DataAdded += (sender, e) =>
            {
                var buffers = sender as PSDataCollection<VerboseRecord>;
                var verboseLog = new LogResult
                {
                    Message = buffers[e.Index].Message,
                    Time = DateTime.Now,
                    LogLevel = PSLogLevel.Verbose
                };
                callback.Invoke(new List<ObvilixResult> { ObvilixResult.Success(verboseLog) });
            };
        }

        private void AddInformationStream(PowerShell shell, IGenericCallback callback)
        {
            try
            {
                if (shell.Streams.Information == null)
                {
                    return;
                }
                shell.Streams.Information.DataAdded += (sender, e) =>
                {
                    var buffers = sender as PSDataCollection<InformationRecord>;
                    var infoLog = new LogResult
                    {
                        Message = buffers[e.Index].MessageData?.ToString(),
                        Time = DateTime.Now,
                        LogLevel = PSLogLevel.Information
                    };
                    callback.Invoke(new List<ObvilixResult> { ObvilixResult.Success(infoLog) });
                };
            }
            catch { }
        }

        public async Task CheckPowerShellPrerequisites(string computerName)
        {
            if (string.IsNullOrEmpty(computerName))
            {
                return;
            }
            var EnablePSRemoting = await _settingProvider.GetSetting(Name, "EnablePSRemoting");
            if (EnablePSRemoting.ToLower() != "true" || 
                computerName.ToLower() == "localhost" ||
                computerName.ToLower() == Environment.MachineName.ToLower() ||
                computerName.ToLower() == "127.0.0.1")
            {
                return;
            }
            try
            {
                using (PowerShell shell = PowerShell.Create())
                {
                    shell.Runspace = GetRunspace();
                    using (var script_ = shell.AddScript($"Invoke-Command -ComputerName '{computerName.Replace("'", "''")}' {{1}}"))
                    {
                        var results = shell.Invoke();
                        foreach (var result in results)
                        {
                            if (result.BaseObject.ToString() == "1")
                            {
                                return; // If we've already configured psremoting, we're done here
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // An expected exception if PSRemote isn't configured
            }

            // Try to configure psremoting through WMI by calling Enable-PSRemoting -Force
            var session = _sessionProvider.GetSession(computerName, "root\\cimv2");
            var className = "Win32_Process";
            var methodName = "Create";
            var methodParameters = new ObvilixCimMethodParametersCollection();
            methodParameters.Add(new ObvilixCimMethodParameter { Name = "CommandLine", Value = $"Powershell.exe Invoke-Expression 'Enable-PSRemoting -Force'" });
            methodParameters.Add(new ObvilixCimMethodParameter { Name = "CurrentDirectory", Value = null });
            methodParameters.Add(new ObvilixCimMethodParameter { Name = "ProcessStartupInformation", Value = null });
            session.InvokeMethod(className, methodName, methodParameters);
        }

        public string GetFolderPath(string computerName, string path)
        {
            if (string.IsNullOrEmpty(computerName) ||
                computerName.ToLower().StartsWith("localhost") ||
                computerName.ToLower() == Environment.MachineName.ToLower())
            {
                return path;
            }
            return $@"\\{computerName}\{path.Replace(":", "$")}";
        }

    }
}
