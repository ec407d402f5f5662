using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.Plugins.BuilderAction.Abstractions;

namespace Obvilix.Core.ConsoleExtension.Services.Builder
{
    /// <summary>
    /// Reads and writes Builder Actions in the console extension's database.
    /// </summary>
    internal class BuilderActionProvider : IBuilderActionProvider
    {
        private readonly IServiceScopeFactory _scopeFactory;

        public BuilderActionProvider(IServiceScopeFactory scopeFactory)
        {
            _scopeFactory = scopeFactory;
        }

        public async Task<IEnumerable<BuilderAction>> GetBuilderActions()
        {
            using var scope = _scopeFactory.CreateScope();
            var context = scope.ServiceProvider.GetRequiredService<BuilderActionContext>();
            var models = await context.BuilderActions.AsNoTracking().ToListAsync();
            return models.Select(m => BuilderAction.Deserialize(m.SerializedAction)).ToList();
        }

        public async Task<BuilderAction> GetBuilderAction(Guid actionId)
        {
            using var scope = _scopeFactory.CreateScope();
            var context = scope.ServiceProvider.GetRequiredService<BuilderActionContext>();
            var model = await context.BuilderActions.AsNoTracking().FirstOrDefaultAsync(m => m.ActionID == actionId);
            return model == null ? null : BuilderAction.Deserialize(model.SerializedAction);
        }

        public async Task SaveBuilderAction(BuilderAction action)
        {
            using var scope = _scopeFactory.CreateScope();
            var context = scope.ServiceProvider.GetRequiredService<BuilderActionContext>();
            var model = await context.BuilderActions.FirstOrDefaultAsync(m => m.ActionID == action.UniqueID);
            if (model == null)
            {
                model = new BuilderActionModel { ActionID = action.UniqueID };
                context.BuilderActions.Add(model);
            }

            model.BuilderActionType = action.Type;
            model.Category = action.Category;
            model.Name = action.Name;
            model.SerializedAction = action.Serialize();
            await context.SaveChangesAsync();
        }

        public async Task DeleteBuilderAction(Guid actionId)
        {
            using var scope = _scopeFactory.CreateScope();
            var context = scope.ServiceProvider.GetRequiredService<BuilderActionContext>();
            var models = await context.BuilderActions.Where(m => m.ActionID == actionId).ToListAsync();
            context.BuilderActions.RemoveRange(models);
            await context.SaveChangesAsync();
        }
    }
}
