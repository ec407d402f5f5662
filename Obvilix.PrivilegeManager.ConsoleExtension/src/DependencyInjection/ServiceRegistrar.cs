using System;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.Common.Entry;
using Obvilix.Core.ConsoleExtension.DependencyInjection;
using Obvilix.Core.ConsoleExtension.Menu;
using Obvilix.Core.Plugins.Base.DependencyInjection;
using Obvilix.PrivilegeManager.ConsoleExtension.Plugins;
using Obvilix.PrivilegeManager.ConsoleExtension.Plugins.CreateActivationCode;
using Obvilix.PrivilegeManager.ConsoleExtension.Plugins.RetrievePassword;
using Obvilix.PrivilegeManager.ConsoleExtension.Services;
using Obvilix.PrivilegeManager.Plugins.Abstractions;
using Obvilix.PrivilegeManager.Shared.Functions.Services;
using Obvilix.PrivilegeManager.Shared.Services.Validation;

namespace Obvilix.PrivilegeManager.ConsoleExtension.DependencyInjection
{
    /// <summary>
    /// Registers Privilege Manager in the console extension host: its two device tools by their Ids, their device
    /// menu, the services the tools build their windows with and the server plug-in their actions run on.
    /// </summary>
    public class ServiceRegistrar : IServiceRegistrar
    {
        public static readonly Guid RetrievePasswordPluginId = Guid.Parse("106dee12-3685-434a-87ae-e40bd973a2f0");
        public static readonly Guid CreateActivationCodePluginId = Guid.Parse("89f30116-7d89-4e0c-812c-01c046e1ee04");

        public void RegisterServices(IServiceCollection services, IConfiguration configuration)
        {
            services.AddPlugins(
                (RetrievePasswordPluginId, typeof(RetrievePasswordPlugin)),
                (CreateActivationCodePluginId, typeof(CreateActivationCodePlugin)));

            services.CreateMenu("Privilege Manager", MenuType.Device)
                .AddPlugins(typeof(RetrievePasswordPlugin), typeof(CreateActivationCodePlugin));

            services.AddTransient<IPrivilegeManagerPluginService, PrivilegeManagerPluginService>();
            services.AddTransient<IClipboardService, ClipboardService>();
            services.AddTransient<IValidationService, ValidationService>();
            services.AddTransient<IEnvironment, Runtime>();

            services.AddPlugin<IPrivilegeManagerPlugin, PrivilegeManagerPlugin>();
        }
    }
}
