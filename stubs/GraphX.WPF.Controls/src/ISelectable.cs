// Stand-in for GraphX (GraphX.PCL.Common.Interfaces): the selection state of a graph item. Obvilix.Core.ConsoleExtension's GraphControl imports
// this namespace and reads/writes IsSelected and IsHighlighted on its nodes and edges through ISelectable; its
// vertex/edge templates show the two states.
namespace GraphX.PCL.Common.Interfaces
{
    public interface ISelectable
    {
        bool IsSelected { get; set; }

        bool IsHighlighted { get; set; }
    }
}
