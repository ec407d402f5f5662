/*
 * Serializable data contracts for a named, typed group of jobs, where each job names a plugin and
 * an action by string, with its own job ID.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.Administration.Abstractions
{
    [Obsolete("Model moved to Product RightClickTools")]
    [DataContract]
    public class ActionExecutionGroupDto
    {
        [DataMember]
        public long ID { get; set; }

        [DataMember]
        public DateTime Created { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public ActionExecutionGroupType Type { get; set; }

        [DataMember]
        public List<ActionExecutionGroupJob> Jobs { get; set; } = new List<ActionExecutionGroupJob>();
    }

    [Obsolete("Model moved to Product RightClickTools")]
    [DataContract]
    public class ActionExecutionGroupJob
    {
        [DataMember]
        public string JobID { get; set; }

        [DataMember]
        public string Plugin { get; set; }

        [DataMember]
        public string Action { get; set; }
    }
}
