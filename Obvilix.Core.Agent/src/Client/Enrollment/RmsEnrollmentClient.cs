/*
 * Enrolls the agent by posting the same JSON request to the management server. It tries domain
 * enrollment first and falls back to anonymous enrollment when that returns nothing. The relative
 * paths rely on the injected HttpClient having a BaseAddress.
 */
using Microsoft.Extensions.Http;
using Obvilix.Core.ManagementServer.Dto.Agent;
using System;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace Obvilix.Core.Agent.Client.Enrollment
{
    internal class RmsEnrollmentClient
    {
		public HttpClient Client { get; }
		public RmsEnrollmentClient(HttpClient client)
        {
			this.Client = client;
        }
		/// <summary>
		/// Returns null only when neither endpoint yields a response object; network errors
		/// propagate as exceptions to the caller.
		/// </summary>
		public async Task<AgentEnrollmentResponse> Enroll(AgentEnrollmentRequest request)
        {
			var enrollmentResult = await EnrollDomain(request);
			if (enrollmentResult is not null)
			{
				return enrollmentResult;
			}
			return await EnrollAnonymous(request);
        }
		private async Task<AgentEnrollmentResponse> EnrollDomain(AgentEnrollmentRequest request)
        {
			var requestContent = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");
			var result = await Client.PostAsync($"/api/internal/core/ManagementServer/AgentEnrollment/EnrollDomain", requestContent);
			if (result.IsSuccessStatusCode)
			{
				var content = await result.Content.ReadAsStringAsync();
				// Deserializes with default System.Text.Json options, which match property names
				// case-sensitively against the response type.
				return JsonSerializer.Deserialize<AgentEnrollmentResponse>(content);
			}
			return null;
        }
		private async Task<AgentEnrollmentResponse> EnrollAnonymous(AgentEnrollmentRequest request)
        {
			var requestContent = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");
			var result = await Client.PostAsync($"/api/internal/core/ManagementServer/AgentEnrollment/EnrollAnonymous", requestContent);
			if (result.IsSuccessStatusCode)
			{
				var content = await result.Content.ReadAsStringAsync();
				return JsonSerializer.Deserialize<AgentEnrollmentResponse>(content);
			}
			return null;
        }
	}
}
