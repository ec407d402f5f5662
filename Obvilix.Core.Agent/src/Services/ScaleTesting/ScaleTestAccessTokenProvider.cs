/*
 * Access token provider for scale testing. It differs from its base only in the device name, which
 * adds the task-group and task ids to the machine name.
 */
using Microsoft.Extensions.Logging;
using Obvilix.Core.Agent.Client.Authentication;
using Obvilix.Core.Agent.Client.Enrollment;
using System;

namespace Obvilix.Core.Agent.Services.ScaleTesting
{
    internal class ScaleTestAccessTokenProvider : ObvilixAgentAccessTokenProvider
    {
        private readonly ScaleTestOptions _loadTestOptions;

        /// <summary>
        /// For machine HOST, group 2 and task 7, this gives "HOST 2 7".
        /// </summary>
        protected override string DeviceName => $"{Environment.MachineName} {_loadTestOptions.TaskGroupID} {_loadTestOptions.TaskID}";

        public ScaleTestAccessTokenProvider(ILogger<ObvilixAgentAccessTokenProvider> logger, IEnrollmentProvider enrollmentProvider, IObvilixAgentAccessTokenProviderCache cache, ScaleTestOptions loadTestOptions)
            : base(logger, enrollmentProvider, cache)
        {
            _loadTestOptions = loadTestOptions;
        }
    }
}
