/*
 * Immutable pair of task-group and task ids, registered as a singleton so both scale-test
 * providers can read it.
 */
namespace Obvilix.Core.Agent.Services.ScaleTesting
{
    internal class ScaleTestOptions
    {
        public ScaleTestOptions(int taskGroupId, int taskId)
        {
            TaskGroupID = taskGroupId;
            TaskID = taskId;
        }

        public int TaskGroupID { get; }

        public int TaskID { get; }
    }
}
