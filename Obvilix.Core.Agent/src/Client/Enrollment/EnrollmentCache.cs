/*
 * Keeps the most recent agent enrollment in memory. Get returns null until Set is called, and each
 * Set replaces the previous value.
 */
using Obvilix.Core.Agent.Domain;

namespace Obvilix.Core.Agent.Client.Enrollment;

internal class EnrollmentCache : IEnrollmentCache
{
    private AgentEnrollment? _enrollment;

    public void Set(AgentEnrollment enrollment)
    {
        _enrollment = enrollment;
    }

    public AgentEnrollment? Get()
    {
        return _enrollment;
    }
}
