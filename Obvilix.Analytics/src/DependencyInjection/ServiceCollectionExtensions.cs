/*
 * Registers the dependency-injection form of analytics. It builds a session once, at registration,
 * with a new GUID, the device's hashed identifiers, WMI operating system details and registry
 * values. It then registers that session as a singleton, along with the generic and provider-based
 * clients, a typed HTTP transport, the unhandled exception tracker and an event publisher
 * subscription for AnalyticsEvent. Every client resolved later reads this single session.
 */
using System;
using System.Management;
using System.Net.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Win32;
using Obvilix.Analytics;
using Obvilix.Analytics.Primitives;
using Obvilix.Analytics.Services;
using Obvilix.Core.Common.Eventing.Extensions;
using Obvilix.Core.SystemInformation;

namespace Obvilix.Analytics.DependencyInjection
{
    public static class ServiceCollectionExtensions
    {
        public static IServiceCollection ConfigureAnalytics(
            this IServiceCollection services,
            Guid applicationId,
            string applicationVersion = "",
            string analyticsUri = "https://analytics.vendor.example")
        {
            var session = new SessionDto
            {
                SessionGuid = Guid.NewGuid(),
                Version = applicationVersion
            };

            var deviceId = DeviceIdentifier.Generate();
            var osCaption = string.Empty;
            var osVersion = string.Empty;
            var osArch = string.Empty;
            // Unlike AnalyticsClient.Configure, no exception is caught here, so a platform without
            // WMI makes ConfigureAnalytics itself throw.
            var scope = new ManagementScope(@"root\cimv2");
            scope.Connect();

            var query = new ObjectQuery("select * from Win32_OperatingSystem");
            using (var searcher = new ManagementObjectSearcher(scope, query))
            using (var results = searcher.Get())
            {
                // If the query yields several instances, the last one's values are kept.
                foreach (ManagementBaseObject os in results)
                {
                    osCaption = os["Caption"]?.ToString();
                    osVersion = os["Version"]?.ToString();
                    osArch = os["OSArchitecture"]?.ToString();
                }
            }

            var device = new DeviceDto
            {
                DomainHash = deviceId.DomainHash,
                DotNetRelease = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full", "Release", "")?.ToString(),
                DotNetVersion = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full", "Version", "")?.ToString(),
                HardwareIdentifierHash = deviceId.HardwareIdentifier,
                MachineNameHash = deviceId.MachineNameHash,
                OperatingSystemCaption = osCaption,
                OperatingSystemVersion = osVersion,
                OperatingSystemArchitecture = osArch,
                UBR = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "UBR", "")?.ToString(),
                UserNameHash = deviceId.UserNameHash
            };

            session.Device = device;

            var analyticsSessionInformation = new AnalyticsSessionInformation(applicationId, session);

            services.AddSingleton(analyticsSessionInformation);
            // This is an open generic registration: resolving IAnalyticsClient<Foo> yields a
            // TransientAnalyticsClient<Foo> that reports with the source type "Foo".
            services.AddTransient(typeof(IAnalyticsClient<>), typeof(TransientAnalyticsClient<>));
            services.AddTransient<IAnalyticsClientProvider, AnalyticsClientProvider>();
            // The URI is parsed only when a typed client is created, so an invalid analyticsUri
            // throws at first resolution rather than here. It is also not checked or replaced the
            // way ConfigureInternal does.
            services.AddHttpClient<IAnalyticsHttpClient, AnalyticsHttpClient>(client =>
            {
                client.BaseAddress = new Uri(analyticsUri);
            });

            services.AddTransient<IUnhandledExceptionTracker, UnhandledExceptionTracker>();

            // AnalyticsEvent.TypeId ties published AnalyticsEvent instances to the hosted
            // subscriber.
            services.AddEventPublisher()
                .RegisterEventTypeResolver<AnalyticsEventTypeResolver>()
                .RegisterHostedSubscriber<AnalyticsEvent, AnalyticsEventSubscriber>(AnalyticsEvent.TypeId);

            return services;
        }
    }
}
