using System;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.RightClickTools.Plugins.IntuneClient.Abstractions;

namespace Obvilix.RightClickTools.Plugins.IntuneClient
{
    /// <summary>
    /// Triggers the Intune Management Extension on a device through its own protocol handler,
    /// started on the device over CIM (Win32_Process.Create, hidden).
    /// </summary>
    public class IntuneClientPlugin : IIntuneClientPlugin
    {
        /// <summary>The extension's requests: app check-in, then compliance evaluation.</summary>
        private static readonly string[] SyncRequests =
        {
            "intunemanagementextension://syncapp",
            "intunemanagementextension://synccompliance"
        };

        private readonly IObvilixCimSessionProvider _sessionProvider;

        public IntuneClientPlugin(IObvilixCimSessionProvider sessionProvider)
        {
            _sessionProvider = sessionProvider;
        }

        public void SyncAppAndCompliance(string computerName)
        {
            var session = _sessionProvider.GetSession(computerName, @"root\cimv2");
            foreach (var request in SyncRequests)
            {
                var result = session.Win32_Process_CreateProcessHidden("cmd.exe /c start \"\" " + request);
                var value = result?.ReturnValue?.Value;
                if (value != null && Convert.ToInt64(value) != 0)
                {
                    throw new Exception("Starting " + request + " on " + computerName + " failed with exit code " + value);
                }
            }
        }
    }
}
