using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView
{
    /// <summary>
    /// View model of the tabbed results window.
    /// </summary>
    public interface ITabbedResultsViewModel
    {
        IContextMenuViewModel ContextMenuViewModel { get; }

        string Header { get; set; }

        string Name { get; set; }

        string Title { get; set; }

        ObservableCollection<IExpandableView> Views { get; }

        string Tagline { get; set; }

        string ValueStatement { get; set; }

        string LearnMoreUrl { get; set; }

        string RequestQuoteUrl { get; set; }

        string RequestFreeTrialUrl { get; set; }

        IExpandableView SelectedItem { get; set; }

        string SiteCode { get; set; }

        string SmsProvider { get; set; }

        Task Init();
    }
}
