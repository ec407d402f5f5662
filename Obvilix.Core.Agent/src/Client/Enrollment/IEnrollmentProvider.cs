/*
 * Contract for reading, saving and deleting the agent's enrollment, checking enrollment and
 * standalone mode, and enrolling with the management server.
 */
using Obvilix.Core.Agent.Domain;
using Obvilix.Core.Agent.DependencyInjection;
using System;
using System.Threading.Tasks;

namespace Obvilix.Core.Agent.Client.Enrollment
{
	internal interface IEnrollmentProvider
	{
		AgentEnrollment GetEnrollment();
		void SaveEnrollment(AgentEnrollment enrollment);
		void DeleteAllEnrollments();
		bool IsEnrolled(string serverUri);
		bool IsEnrolled();
		bool IsStandalone();
		Task<bool> EnrollAndVerify();
		TimeSpan WaitForTryEnrollAgainTime { get; }

	}
}
