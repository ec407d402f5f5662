/*
 * Holds the action name constants that the plugin interface passes as the Name of each
 * DeviceAction attribute.
 */
namespace Obvilix.RightClickTools.Plugins.WindowsTaskScheduler.Abstractions {

    public static class Actions {

        public const string ScheduleTask = "ScheduleTask";
        public const string DeleteTask = "DeleteTask";
        public const string RunTask = "RunTask";
        public const string ListTasks = "ListTasks";
    }

}
