/*
 * Single-slot store for the current enrollment; EnrollmentProvider passes null to Set when it
 * deletes enrollments.
 */
using Obvilix.Core.Agent.Domain;

namespace Obvilix.Core.Agent.Client.Enrollment
{
	internal interface IEnrollmentCache
	{
		void Set(AgentEnrollment enrollment);
		AgentEnrollment Get();
	}
}
