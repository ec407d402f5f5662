/*
 * Gives the SQL page fixed design-time values with no server calls. UnsavedChanges always reports
 * true, and Save is implemented explicitly and left null.
 */
using System.Windows.Input;

namespace Obvilix.Core.ConsoleExtension.Plugin.Configure.Pages.Sql
{
    class SqlViewModelFake : ISqlViewModel
    {
        public bool Executing { get; set; }

        public string MbamAdministrationUri { get; set; } = "http://MBAMServerFQDN/MBAMAdministrationService/AdministrationService.svc";

        public string MBAMCSDB { get; set; } = "MBAMSQLServerFQDN";

        public string MBAMRHDB { get; set; } = "MBAM Recover and Hardware";

        public string MBAMSqlServer { get; set; } = "MBAM Compliance Status";

        public string SqlDatabase { get; set; } = "CM_RCT";

        public string SqlServer { get; set; } = "SQLServerFQDN";

        public bool UnsavedChanges => true;

        ICommand IObvilixConfigurationViewModel.Save { get; }
    }
}
