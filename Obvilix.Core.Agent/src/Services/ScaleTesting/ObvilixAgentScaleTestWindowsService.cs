/*
 * Runs one simulated agent for load testing, identified by a task-group id and a task id, so many
 * instances can share one machine. ConfigureServices first gets a client certificate, a log file
 * path and a database path for this instance. It then builds the normal online agent services and
 * replaces the token and enrollment providers with scale-test versions. Those providers read the
 * ids from the ScaleTestOptions singleton, so device names, files and the certificate are all
 * keyed by the id pair.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.Agent.Client.Authentication;
using Obvilix.Core.Agent.Client.Enrollment;
using Obvilix.Core.Agent.DependencyInjection;
using Obvilix.Core.Cryptography;
using Serilog;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;

namespace Obvilix.Core.Agent.Services.ScaleTesting
{
    public sealed class ObvilixAgentScaleTestWindowsService : ObvilixAgentWindowsService
    {
        /// <summary>
        /// Together with _taskId, this pair keys this instance's certificate, log file, database
        /// file and device names.
        /// </summary>
        private readonly int _taskGroupId;
        private readonly int _taskId;

        public ObvilixAgentScaleTestWindowsService(int taskGroupId, int taskId)
        {
            _taskGroupId = taskGroupId;
            _taskId = taskId;
        }

        protected override void ConfigureServices(IServiceCollection services, IConfiguration configuration)
        {
            Log.Debug($"{MethodBase.GetCurrentMethod().Name}() - Start.");
            // This has to run before the builder chain, because WithCertificate takes the finished
            // certificate object.
            var obvilixAgentCertificate = GetObvilixAgentCertificate();

            // Per-instance log file, e.g. group 2 and task 7 give ObvilixAgent_2_7.log under
            // CommonApplicationData.
            var appLogFilePath = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                string.Format("Obvilix Software\\Logs\\ObvilixAgent_{0}_{1}.log", _taskGroupId, _taskId));

            var options = GetOptions();

            services.AddCoreServiceCollectionBuilder()
                .AddLogging(configuration, appLogFilePath)
                .AddCommonObvilixAgentCoreServices(options, configuration)
                .AddAnalytics("00000000-0000-0000-0000-000000000000")
                .AddOnlineObvilixAgentCoreServices(options, configuration)
                .AddHostedServices()
                .AddEventing()
                .WithCertificate(configuration, obvilixAgentCertificate)
                .WithServiceRegistrars(configuration);

            // Only the first registration found for each interface is removed. The replacements
            // are added afterwards, and Microsoft's container resolves a single service from its
            // last registration, so the replacements are the ones used.
            var tokenPrior = services.FirstOrDefault(descriptor => descriptor.ServiceType == typeof(IAccessTokenProvider));
            services.Remove(tokenPrior);

            var enrollmentPrior = services.FirstOrDefault(descriptor => descriptor.ServiceType == typeof(IEnrollmentProvider));
            services.Remove(enrollmentPrior);


            // The token provider is transient and the enrollment provider is scoped. Both take
            // ScaleTestOptions, which is registered next as a singleton holding this instance's
            // ids.
            services.AddTransient<IAccessTokenProvider, ScaleTestAccessTokenProvider>();
            services.AddScoped<IEnrollmentProvider, ScaleTestEnrollmentProvider>();
            services.AddSingleton(new ScaleTestOptions(_taskGroupId, _taskId));

            Log.Debug($"{MethodBase.GetCurrentMethod().Name}() - End.");
        }

        /// <summary>
        /// Searches the current user's personal store for a certificate with this instance's
        /// friendly name. The loop doesn't stop at a match, so if several match, the last one
        /// enumerated wins. If none match, it generates a certificate with a random 20-character
        /// password and a subject such as "HOST 2 7". It sets the friendly name so the next start
        /// finds it, then stores it.
        /// </summary>
        private X509Certificate2 GetObvilixAgentCertificate()
        {
            var friendlyName = $"Obvilix Agent Certificate {_taskGroupId} {_taskId}";

            X509Certificate2 obvilixAgentCertificate = null;
            using (var store = new X509Store(StoreName.My, StoreLocation.CurrentUser))
            {
                store.Open(OpenFlags.ReadOnly);
                var enumerator = store.Certificates.GetEnumerator();

                while (enumerator.MoveNext())
                {
                    var cert = enumerator.Current;
                    if (cert?.FriendlyName != friendlyName)
                        continue;

                    obvilixAgentCertificate = cert;
                }

                if (obvilixAgentCertificate is null)
                {
                    var pw = RandomStringGenerator.RandomAlphaNumericString(20);
                    obvilixAgentCertificate = Certificates.GenerateCertificate(Environment.MachineName + " " + _taskGroupId.ToString() + " " + _taskId.ToString(), pw);
                    obvilixAgentCertificate.FriendlyName = friendlyName;
                    // The store was opened read-only for the search, so it is opened again with
                    // write access before the add.
                    store.Open(OpenFlags.ReadWrite);
                    store.Add(obvilixAgentCertificate);
                }

                store.Close();
            }

            return obvilixAgentCertificate;
        }

        /// <summary>
        /// The database directory is shared by all instances, and only the file name carries the
        /// two ids.
        /// </summary>
        private ICoreServiceCollectionBuilderOptions GetOptions()
        {
            var commonAppData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // The error is only logged and the method goes on. Path.Combine then skips the empty
            // part, which leaves a relative directory.
            if (string.IsNullOrWhiteSpace(commonAppData))
            {
                Log.Error("Could not find path to Environment.SpecialFolder.CommonApplicationData");
            }

            var appDataDirectory = Path.Combine(commonAppData, "Obvilix Software", "Obvilix Agent");
            // One SQLite file per instance, e.g. ObvilixAgent_2_7.sqlite, so simulated agents
            // don't share enrollment or other stored data.
            var databasePath = Path.Combine(appDataDirectory, $"ObvilixAgent_{_taskGroupId}_{_taskId}.sqlite");

            return new CoreServiceCollectionBuilderOptions()
            {
                DatabasePath = databasePath,
                DatabaseDirectory = appDataDirectory
            };
        }
    }
}
