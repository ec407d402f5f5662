/*
 * Settable database file path and database directory options for the core service builder.
 */
namespace Obvilix.Core.Agent.DependencyInjection
{
	public interface ICoreServiceCollectionBuilderOptions
	{
		string DatabasePath { get; set; }
		string DatabaseDirectory { get; set; }
	}
}
