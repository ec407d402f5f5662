using System.ComponentModel;

namespace Obvilix.Core.ConsoleExtension.Shared.UI
{
    /// <summary>
    /// A view model that notifies property changes.
    /// </summary>
    public interface IViewModelBase : INotifyPropertyChanged
    {
    }
}
