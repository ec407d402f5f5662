/*
 * Enrollment provider for scale testing. It changes only the device name, so each simulated agent
 * on one machine reports a distinct name. All other constructor arguments pass straight to the
 * base.
 */
using System;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Agent.Client;
using Obvilix.Core.Agent.Client.Enrollment;
using Obvilix.Core.Agent.Models;

namespace Obvilix.Core.Agent.Services.ScaleTesting
{
    internal class ScaleTestEnrollmentProvider : EnrollmentProvider
    {
        private readonly ScaleTestOptions _scaleTestOptions;

        /// <summary>
        /// Same format as the scale-test token provider, for example "HOST 2 7".
        /// </summary>
        protected override string DeviceName => $"{Environment.MachineName} {_scaleTestOptions.TaskGroupID} {_scaleTestOptions.TaskID}";

        public ScaleTestEnrollmentProvider(RmsEnrollmentClient client, EnrollmentDbContext context, AgentConnectionOptions options, IEnrollmentCache cache, ILogger<EnrollmentProvider> logger, ScaleTestOptions scaleTestOptions)
            : base(client, context, options, cache, logger)
        {
            _scaleTestOptions = scaleTestOptions;
        }
    }
}
