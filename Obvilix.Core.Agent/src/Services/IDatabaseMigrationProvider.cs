/*
 * Contract for applying database migrations, reporting success, and for awaiting their completion.
 */
using System.Threading.Tasks;

namespace Obvilix.Core.Agent.Services
{
	public interface IDatabaseMigrationProvider
	{
		Task WaitForMigrations();
		Task<bool> ApplyDatabaseMigrations();
	}
}
