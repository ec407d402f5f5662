using System;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;

namespace Obvilix.Core.ConsoleExtension.Shared.UI
{
    /// <summary>
    /// One run of a scheduled task as shown in the console: its succeeded and failed result rows.
    /// </summary>
    public class ScheduledTaskResultDesktop : ViewModelBase
    {
        private readonly ILogger _logger;

        public ScheduledTaskResultDesktop(string siteServer, string siteCode, IDeviceContextMenuViewModel menuViewModel, ILogger logger)
        {
            _logger = logger;
            Success = new DataGridViewModel(siteServer, siteCode, menuViewModel);
            Failed = new DataGridViewModel(siteServer, siteCode, menuViewModel);
        }

        public string DisplayName { get; set; }

        public DateTime Date { get; set; }

        public DataGridViewModel Success { get; set; }

        public DataGridViewModel Failed { get; set; }
    }
}
