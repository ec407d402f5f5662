/*
 * Gathers string keys for task inputs and details. The first three keys equal the InputParameter
 * names that the plugin interface writes as literals, so a rename here must be made there too.
 */
namespace Obvilix.RightClickTools.Plugins.WindowsTaskScheduler.Abstractions {
    public static class Parameters {
        public const string RepetitionDuration = "RepetitionDuration";
        public const string RepetitionInterval = "RepetitionInterval";
        public const string TaskName = "TaskName";
        /// <summary>
        /// Several of these keys equal ScheduledTask property names, such as NextRunTime, Author
        /// and Description.
        /// </summary>
        public const string NextRunTime = "NextRunTime";
        public const string LastRunTime = "LastRunTime";
        public const string LastRunResult = "LastRunResult";
        public const string Author = "Author";
        public const string CreatedDate = "CreatedDate";
        public const string Description = "Description";
        public const string Folder = "Folder";
        public const string Status = "Status";
    }

}
