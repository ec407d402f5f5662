using System;
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.TaskScheduler.Abstractions
{
    /// <summary>
    /// A scheduled task of the task scheduler plug-in, as trends (TrendCore, Trend) carry it and the console
    /// lists it (Obvilix.Core.ConsoleExtension task result views).
    /// </summary>
    [DataContract]
    public class ScheduledTask
    {
        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public DateTime StartDate { get; set; }
    }
}
