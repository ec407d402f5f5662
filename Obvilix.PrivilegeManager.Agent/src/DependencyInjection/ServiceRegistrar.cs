/*
 * Registers the privilege manager agent plugin and the services it depends on in the dependency
 * injection container, each as a singleton mapped from its interface. Because each registration
 * here is a singleton, one instance is built on first request and shared by every consumer. As a
 * result, ActivationTypeActionsProvider, and the action objects it creates, use the same
 * ISettings, IManagedUsers and other services as the rest of the agent.
 */
namespace Obvilix.PrivilegeManager.Agent.DependencyInjection
{
    using Microsoft.Extensions.Configuration;
    using Microsoft.Extensions.DependencyInjection;
    using Obvilix.Core.Agent;
    using Obvilix.Core.Common.Entry;
    using Obvilix.PrivilegeManager.Agent.CredentialProvider;
    using Obvilix.PrivilegeManager.Shared;
    using Obvilix.PrivilegeManager.Shared.ActiveDirectory;
    using Obvilix.PrivilegeManager.Shared.Functions.Services;
    using System.IO.Abstractions;

    using IEnvironment = Obvilix.PrivilegeManager.Shared.Functions.Services.IEnvironment;
    using Runtime = Obvilix.PrivilegeManager.Shared.Functions.Services.Runtime;
    using DateTimeProvider = Obvilix.PrivilegeManager.Shared.Functions.Services.DateTimeProvider;

    public class ServiceRegistrar : IServiceRegistrar
    {
        /// <summary>
        /// Each interface is registered once, so the order of these calls does not affect
        /// resolution; a second registration of the same interface would be the one resolved.
        /// </summary>
        public void RegisterServices(IServiceCollection serviceCollection, IConfiguration configuration)
        {
            serviceCollection.AddSingleton<IObvilixAgentPlugin, PrivilegeManagerAgent>();
            // IEnvironment and Runtime are aliased at the top to the privilege manager's own
            // service types, so they resolve to those rather than to same-named types from the
            // other imported namespaces.
            serviceCollection.AddSingleton<IEnvironment, Runtime>();
            serviceCollection.AddSingleton<IMarshal, Marshal>();
            serviceCollection.AddSingleton<IWin32Api, Win32Api>();
            serviceCollection.AddSingleton<INetApi32, NetApi32>();
            serviceCollection.AddSingleton<IRegistryKeyProvider, RegistryKeyProvider>();
            // The provider itself is shared, but its Create still builds a new action object on
            // each call.
            serviceCollection.AddSingleton<IActivationTypeActionsProvider, ActivationTypeActionsProvider>();
            serviceCollection.AddSingleton<IPasswordTypeActionsProvider, PasswordTypeActionsProvider>();
            serviceCollection.AddSingleton<IHashCodeService, HashCodeService>();
            serviceCollection.AddSingleton<IPasswordService, PasswordService>();
            serviceCollection.AddSingleton<IAssemblyProvider, AssemblyProvider>();
            serviceCollection.AddSingleton<INamedPipeClient, NamedPipeClient>();
            serviceCollection.AddSingleton<ICredentialProviderServer, CredentialProviderServer>();
            serviceCollection.AddSingleton<IActiveDirectoryService, ActiveDirectoryService>();
            serviceCollection.AddSingleton<INameFormatActionsProvider, NameFormatActionsProvider>();
            serviceCollection.AddSingleton<IValidityTimesActionsProvider, ValidityTimesActionsProvider>();
            serviceCollection.AddSingleton<IDirectoryEntryProvider, DirectoryEntryProvider>();
            serviceCollection.AddSingleton<IAzureAdCredentialProvider, AzureAdCredentialProvider>();
            serviceCollection.AddSingleton<IDateTimeProvider, DateTimeProvider>();
            serviceCollection.AddSingleton<ICredentialProviderRegistrar, CredentialProviderRegistrar>();
            serviceCollection.AddSingleton<ILogging, Logging>();
            serviceCollection.AddSingleton<IActivationCodeService, ActivationCodeService>();
            serviceCollection.AddSingleton<ILocalUsers, LocalUsers>();
            serviceCollection.AddSingleton<IManagedUsers, ManagedUsers>();
            serviceCollection.AddSingleton<ILocalGroups, LocalGroups>();
            serviceCollection.AddSingleton<ISettings, Settings>();
            serviceCollection.AddSingleton<IReport, Report>();
            serviceCollection.AddSingleton<IRegistry, Registry>();
            // FileSystem from System.IO.Abstractions backs IFileSystem, which
            // CredentialProviderRegistrar uses to check for the credential provider DLL.
            serviceCollection.AddSingleton<IFileSystem, FileSystem>();
        }
    }
}
