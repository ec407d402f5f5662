using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.DataStructures;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions
{
	/// <summary>
	/// An object that represents the results of a single Action in Obvilix
	/// </summary>
	[DataContract]
	public class BuilderActionResult : IObvilixPluginResult
	{
		/// <summary>
		/// Gets or sets whether or not to show the result
		/// </summary>
		[DataMember]
		public bool ShowResults { get; set; }

		/// <summary>
		/// Gets or sets the unique identifier of the BuilderAction's Job that was run
		/// </summary>
		[DataMember]
		public Guid JobID { get; set; }

		/// <summary>
		/// Gets or sets the unique identifier of the BuilderAction's GraphAction
		/// </summary>
		[DataMember]
		public Guid NodeID { get; set; }

		/// <summary>
		/// Gets or sets the unique identifier of the BuilderAction's Job run
		/// </summary>
		[DataMember]
		public Guid RunID { get; set; }

		/// <summary>
		/// Gets or sets the name of the action
		/// </summary>
		[DataMember]
		public string Action { get; set; }

		/// <summary>
		/// Gets or sets the name of the plugin
		/// </summary>
		[DataMember]
		public string Plugin { get; set; }

		/// <summary>
		/// Gets or sets the name of the running node
		/// </summary>
		[DataMember]
		public string NodeName { get; set; }

		/// <summary>
		/// Gets or sets whether the node has finished running
		/// </summary>
		[DataMember]
		public bool Complete { get; set; }

		/// <summary>
		/// Gets or sets the parsed display name of the BuilderAction
		/// </summary>
		[DataMember]
		public string DisplayName { get; set; }

		/// <summary>
		/// Dictionary of the action's input parameter names with assigned values (or null if none)
		/// </summary>
		[DataMember]
		public Dictionary<string, object> ActionInputParameters { get; set; } = new Dictionary<string, object>();

		/// <summary>
		/// Gets or sets the results of the BuilderAction that was run
		/// </summary>
		[DataMember]
		public List<ObvilixResultEnvelope> Results { get; set; } = new List<ObvilixResultEnvelope>();
	}
}
