using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults
{
    /// <summary>
    /// A window with the selected objects on top and the results of an action run on them below.
    /// </summary>
    public interface ITwoGridResultsView : IWindow
    {
        IList<ConfigMgrObject> ConfigMgrObjects { get; set; }

        bool Enterprise { get; }

        string MiddleLabel { get; set; }

        string SiteCode { get; set; }

        string SmsProvider { get; set; }

        string Title { get; set; }

        string TopLabel { get; set; }

        string PreLinkBannerText { get; set; }

        string UpgradeToEnterpriseUrl { get; set; }

        event EventHandler Closed;

        void Close();

        void RerunAction();

        void RunAction(string plugin, string action, List<Dictionary<string, object>> parameters);

        Task Show();
    }
}
