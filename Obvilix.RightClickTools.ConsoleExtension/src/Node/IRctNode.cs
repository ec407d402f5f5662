using Obvilix.Core.ConsoleExtension.Node;
using System.Windows;

namespace Obvilix.RightClickTools.ConsoleExtension.Node
{
    public interface IRctNode : IConsoleNode
    {
        /// <summary>
        /// Gets the Id for the node.
        /// This is used to identify the node, and provide access to additional configuration options for it.
        /// </summary>
        string Id { get; }

        /// <summary>
        /// Gets the name of the node
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the URI for an HTML help file to be displayed to the user when F1 is pressed with this node selected
        /// </summary>
        string HelpUri { get; }

        string Tagline { get; }
        string ValueStatement { get; }
        string LearnMoreUrl { get; }
        string RequestQuoteUrl { get; }
        string RequestFreeTrialUrl { get; }

        FrameworkElement Demo();
    }
}
