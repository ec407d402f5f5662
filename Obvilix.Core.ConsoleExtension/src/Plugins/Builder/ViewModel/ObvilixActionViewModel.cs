using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;
using System.Collections.ObjectModel;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.ViewModel
{
    /// <summary>
    /// View model class for plugin actions.  Stores their processed input parameters and name for easy display and setup in the builder.
    /// </summary>
    public class ObvilixActionViewModel
    {
        /// <summary>
        /// The name of the plugin the action belongs to.
        /// </summary>
        public string PluginName { get; set; } = null;

        /// <summary>
        /// The name of the action.
        /// </summary>
        public string Name { get; set; } = null;

        /// <summary>
        /// A collection of processed inputs for the action.
        /// </summary>
        public ObservableCollection<InputParameterBuilder> InputParameters { get; set; } = new ObservableCollection<InputParameterBuilder>();

        /// <summary>
        /// A collection of processed outputs for the action.
        /// </summary>
        public ObservableCollection<InputParameterBuilder> OutputParameters { get; set; } = new ObservableCollection<InputParameterBuilder>();
    }
}
