/*
 * Controller for the extension's node in the admin console. When the view finishes initializing,
 * it records the connected site, checks the license and, if the product is unlicensed, runs the
 * first-run plugin. Connection, URL and other failures during that check are logged and shown to
 * the user. In every handled case the node's content view is still loaded afterwards from
 * INodeLoader, using the node's GUID, provider and site code.
 */
using System;
using System.Net.Http;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin.FirstRun;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Services.Licensing;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.ObvilixMessageBox;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.WPF.Wizard;

namespace Obvilix.Core.ConsoleExtension.Entry.Node
{
    using AdminUI.ViewCommon;
    using Microsoft.ConfigurationManagement.AdminConsole.Views.Common;
    using Microsoft.Extensions.DependencyInjection;

    internal class ConsoleNodeController : OverviewControllerBase
    {
        /// <summary>
        /// Because this is async void, the console's call returns at the first await, and the rest,
        /// including setting Content, finishes later on the captured context.
        /// </summary>
        public override async void EndInit()
        {
            base.EndInit();

            var serviceProvider = StaticEntryPoint.ServiceProvider;
            // The node's GUID is the last segment of its location path, so that segment must parse
            // as a GUID; otherwise Guid.Parse throws before the try block.
            var guid            = Guid.Parse(
                ScopeNode.Location.Segments[ScopeNode.Location.Segments.Length - 1]
            );

            var siteCode     = ConnectionManager.NamedValueDictionary["ConnectedSiteCode"]      as string;
            var smsProvider  = ConnectionManager.NamedValueDictionary["ProviderMachineName"] as string;
            // Stored in the shared ConfigMgrConnectionInfo singleton, which menu actions also set.
            ConfigMgrConnectionInfo.Instance.SiteCode = siteCode;
            ConfigMgrConnectionInfo.Instance.SmsProvider = smsProvider;

            var licenseProvider  = serviceProvider.GetRequiredService<ILicenseProvider>();
            var pluginExecutor   = serviceProvider.GetRequiredService<IPluginExecutor>();
            var messageBoxService = serviceProvider.GetRequiredService<IMessageBoxService>();
            var logger            = serviceProvider.GetRequiredService<ILogger<ConsoleNodeController>>();

            logger.BeginScope("EndInit");

            try
            {
                var isLicensed = await licenseProvider.IsLicensed();

                if (!isLicensed)
                {
                    // The first-run plugin receives the node GUID and site details. It is awaited,
                    // so the content view loads only after the plugin finishes.
                    await pluginExecutor.Start<FirstRunPlugin>(
                        new InputParameters
                        {
                            PluginGuid = guid,
                            SiteCode = siteCode,
                            SiteServer = smsProvider
                        }
                    );
                }
            }
            catch (HttpRequestException e)
            {
                logger.LogError(e, "Failed to Load Console Node");

                // find the innermost exception
                Exception ne = e;
                // For example, an HttpRequestException that wraps a WebException, which in turn
                // wraps a socket error, shows the socket error's message.
                while (ne.InnerException != null)
                {
                    ne = ne.InnerException;
                }

                messageBoxService.Show(
                    "Failed to connect to the Obvilix Management Server.  The Obvilix console extension tools will be unavailable until the connection issue is resolved and the console is restarted." +
                    Environment.NewLine + Environment.NewLine +
                    ne.Message, "Failed to connect to Obvilix server");
            }
            catch (UriFormatException e)
            {
                logger.LogError(e, "Failed to Load Console Node");
                messageBoxService.Show(
                    "The Obvilix Management Server specified is invalid. The Obvilix console extension tools will be unavailable until the connection issue is resolved and the console is restarted." +
                    Environment.NewLine + Environment.NewLine +
                    e.Message, "Failed to connect to Obvilix server");
            }
            catch (Exception e)
            {
                logger.LogError(e, "Failed to Load Console Node");
                messageBoxService.Show(
                    "Failed to load a Obvilix license.  The Obvilix console extension tools will be unavailable until the connection issue is resolved and the console is restarted." +
                    Environment.NewLine + Environment.NewLine +
                    e.Message, "Failed to load Obvilix permissions");
            }

            // Runs after success and after each handled exception, so the node still gets its view
            // even when the licensing check failed.
            Content = await serviceProvider
                              .GetRequiredService<INodeLoader>()
                              .Get(guid)
                              .GetView(smsProvider, siteCode);
        }
    }
}
