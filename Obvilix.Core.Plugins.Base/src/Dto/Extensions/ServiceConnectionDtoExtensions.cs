/*
 * Extension that derives a service connection's scheduled task name from its Type and ID by
 * delegating to the shared task-name helper.
 */
using Obvilix.Core.Plugins.Base.Dto.Utilities;

namespace Obvilix.Core.Plugins.Base.Dto.Extensions
{
    public static class ServiceConnectionDtoExtensions
    {
        public static string GetScheduledTaskName(this ServiceConnectionDto serviceConnectionDto)
        {
            return ServiceConnectionTaskHelper.GetScheduledTaskName(serviceConnectionDto.Type, serviceConnectionDto.ID);
        }
    }
}
