using System;
using System.Runtime.Serialization;
using MessagePack;

namespace Obvilix.Core.Common.Eventing.Events
{
    /// <summary>
    ///     When this event is raised, recent actions is interested, and
    ///     entries will be added as a new ActionExecution to the database.
    /// </summary>
    // ------------------------------
    // Warning!
    // Do not modify without taking in account
    // that this may affect external plugins.
    [DataContract]
    public class ActionExecutedEvent : IObvilixEvent
    {
        [SerializationConstructor]
        public ActionExecutedEvent(long? actionExecutionId, int actionId, string actionName, DateTimeOffset createdAt,
            Guid jobId, string pluginName, string userId, int? scheduledTaskId = default, int? scopeId = default)
        {
            ActionExecutionId = actionExecutionId;
            ActionId = actionId;
            ActionName = actionName;
            CreatedAt = createdAt;
            JobId = jobId;
            PluginName = pluginName;
            UserId = userId;
            ScheduledTaskId = scheduledTaskId;
            ScopeId = scopeId;
        }

        /// <summary>
        /// Id for the event.  Used to uniquely identity
        /// the event to interested subscribers.
        /// </summary>
        public static Guid TypeId { get; } = Guid.Parse("ee0e4097-a08e-4c29-8b48-5e4cf7be4a65");

        [DataMember]
        public long? ActionExecutionId { get; }

        [DataMember]
        public int ActionId { get; }

        [DataMember]
        public string ActionName { get; }

        [DataMember]
        public DateTimeOffset CreatedAt { get; }

        [IgnoreDataMember]
        public Guid EventTypeId => TypeId;

        [DataMember]
        public Guid JobId { get; }

        [DataMember]
        public string PluginName { get; }

        [DataMember]
        public int? ScheduledTaskId { get; }

        [DataMember]
        public int? ScopeId { get; }

        [DataMember]
        public string UserId { get; }
    }
}
