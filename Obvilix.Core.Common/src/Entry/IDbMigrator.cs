using System.Threading.Tasks;

namespace Obvilix.Core.Common.Entry;

/// <summary>
/// Represents the methods of a DbMigrator
/// </summary>
public interface IDbMigrator
{
    /// <summary>
    /// Method to apply the MS EF Migrations and keep EF context updated
    /// </summary>
    /// <returns></returns>
    Task ApplyMigrations();
}
