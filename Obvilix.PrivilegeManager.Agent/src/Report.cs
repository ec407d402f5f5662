/*
 * Posts the agent's group and user report as JSON, stamped with the current UTC time, to the
 * gateway's reports endpoint. SendReport returns true, and records the local send time in
 * settings, only on a success status. Error statuses and exceptions are logged and return false,
 * so callers get a flag rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using JetBrains.Annotations;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Obvilix.Core.Agent.Client;
using Obvilix.PrivilegeManager.Dto;
using Obvilix.PrivilegeManager.Shared.Functions.Services;

namespace Obvilix.PrivilegeManager.Agent
{
    public class Report : IReport
    {
        private readonly IDateTimeProvider _dateTime;
        private readonly ILogger<Report> _logger;
        private readonly AgentGatewayAuthenticatedHttpClient _client;
        private readonly ISettings _settings;

        public Report(
            [NotNull] AgentGatewayAuthenticatedHttpClient client,
            IDateTimeProvider dateTime,
            [NotNull] ILogger<Report> logger,
            [NotNull] ISettings settings)
        {
            _dateTime = dateTime;
            _logger = logger;
            _client = client;
            _settings = settings;
        }

        public async Task<bool> SendReport(List<ReportGroup> reportGroups, List<ReportUser> reportUsers)
        {
            try
            {
                var content = new StringContent(
                    JsonConvert.SerializeObject(new AgentReport { Users = reportUsers, Groups = reportGroups, DateUTC = _dateTime.UtcNow }),
                    Encoding.UTF8,
                    "application/json");

                // A non-success status does not throw; it is checked below.
                HttpResponseMessage response = await _client.PostAsync("/api/privilegemanager/agentgateway/reports", content);
                if (response.IsSuccessStatusCode)
                {
                    // ReportDate is set only after a success, so a failed send leaves the previous
                    // date in place.
                    _settings.ReportDate = _dateTime.Now;
                    _logger.LogInformation($"{nameof(SendReport)}(): Report sent successfully.");
                    return true;
                }

                _logger.LogError($"{nameof(SendReport)}(): Report sent failed. StatusCode: {response.StatusCode}");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"{nameof(SendReport)}(): Report sent failed: {ex.Message}");
            }

            return false;
        }
    }
}
