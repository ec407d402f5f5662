/*
 * Common base for the view models; adds no members to ObservableObject.
 */
namespace Obvilix.Core.ConsoleExtension.Shared.UI
{
    using Obvilix.Core.Common.Reactive;

    public class ViewModelBase : ObservableObject, IViewModelBase
    {
    }
}
