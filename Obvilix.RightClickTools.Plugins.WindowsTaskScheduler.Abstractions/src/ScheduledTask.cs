using System;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.WindowsTaskScheduler.Abstractions {

    [DataContract]
    public class ScheduledTask : IObvilixPluginResult {

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Path { get; set; } // The full path of the task in the Task Scheduler library
        [DataMember]
        public string State { get; set; }

        [DataMember]
        public DateTime Created { get; set; }// Creation time of the task

        [DataMember]
        public string Author { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public DateTime NextRunTime { get; set; } // Next_Run_Time

        [DataMember]
        public DateTime LastRunTime { get; set; }// Last_Run_Time:

        [DataMember]
        public int LastRunResult { get; set; }
    }
}
