/*
 * Non-generic name for an observable collection of plain objects.
 */
using System.Collections.ObjectModel;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView
{
    public class ObservableCollection : ObservableCollection<object>
    {
    }
}
