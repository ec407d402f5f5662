using System.ComponentModel;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph
{
    /// <summary>
    /// Gives the value of a node's input parameter: a constant, a custom value or a previous node's output.
    /// </summary>
    public interface IInputValueProvider : INotifyPropertyChanged
    {
        string Name { get; set; }

        bool IsValid { get; }

        object GetValue(IChainedOutputParameters outputParameters);

        IInputValueProvider Copy();

        bool AreEqual(IInputValueProvider obj);
    }
}
