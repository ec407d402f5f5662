using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView
{
    /// <summary>
    /// A window with one tab per result view.
    /// </summary>
    public interface ITabbedResultsView : IWindow
    {
        string Tagline { get; set; }

        string ValueStatement { get; set; }

        string LearnMoreUrl { get; set; }

        string RequestQuoteUrl { get; set; }

        string RequestFreeTrialUrl { get; set; }

        string Header { get; set; }

        string Name { get; set; }

        IExpandableView? SelectedView { get; set; }

        string SiteCode { get; set; }

        string SmsProvider { get; set; }

        string Title { get; set; }

        ObservableCollection<IExpandableView> Views { get; }

        Task Show();
    }
}
