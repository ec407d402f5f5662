using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;
using System;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.ViewModel
{
    /// <summary>
    /// Event argument class for adding an input handler.  Stores the input parameter that the handler is for.
    /// </summary>
    public class AddInputHandlerEventArgs : EventArgs
    {
        public InputParameterBuilder Type { get; set; }

        public AddInputHandlerEventArgs(InputParameterBuilder type)
        {
            this.Type = type;
        }
    }
}
