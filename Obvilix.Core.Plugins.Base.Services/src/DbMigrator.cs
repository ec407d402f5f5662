/*
 * Applies pending Entity Framework migrations to the administration database, resolving the
 * context from a fresh DI scope so both are disposed when the call ends. Failures are logged, not
 * rethrown, so a caller looping over several migrators carries on after one fails.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.Common.Entry;
using Obvilix.Core.Plugins.Base.Data;
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Obvilix.Core.Plugins.Base.Services
{
	internal class DbMigrator : IDbMigrator
	{
		private readonly IServiceScopeFactory _scopeFactory;
		private readonly ILogger<DbMigrator> _logger;
		public DbMigrator(IServiceScopeFactory scopeFactory, ILogger<DbMigrator> logger)
		{
			_scopeFactory = scopeFactory;
			_logger = logger;
		}

		public async Task ApplyMigrations()
		{
			try
			{
				using IServiceScope scope = _scopeFactory.CreateScope();
				using AdministrationContext context = scope.ServiceProvider.GetService<AdministrationContext>();
				await context.Database.MigrateAsync();
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Error while applying migrations.");
			}
		}
	}
}
