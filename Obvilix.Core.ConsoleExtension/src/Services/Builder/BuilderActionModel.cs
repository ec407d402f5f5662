using System;
using Obvilix.Core.Plugins.BuilderAction.Abstractions;

namespace Obvilix.Core.ConsoleExtension.Services.Builder
{
    /// <summary>
    /// A saved Builder Action (table BuilderActions).
    /// </summary>
    public class BuilderActionModel
    {
        public int ID { get; set; }

        public Guid ActionID { get; set; }

        public BuilderActionType BuilderActionType { get; set; }

        public string Category { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The action as <see cref="BuilderAction.Serialize"/> writes it.
        /// </summary>
        public string SerializedAction { get; set; }
    }
}
