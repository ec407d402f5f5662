namespace Obvilix.Core.ConsoleExtension.Plugin.Configure.Pages.Sql
{
    /// <summary>
    /// The SQL configuration page: the ConfigMgr and MBAM database connections.
    /// </summary>
    internal interface ISqlViewModel : IObvilixConfigurationViewModel
    {
        string MbamAdministrationUri { get; set; }

        string MBAMCSDB { get; set; }

        string MBAMRHDB { get; set; }

        string MBAMSqlServer { get; set; }

        string SqlDatabase { get; set; }

        string SqlServer { get; set; }
    }
}
