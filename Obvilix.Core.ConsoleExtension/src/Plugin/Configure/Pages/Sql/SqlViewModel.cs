/*
 * Backs the SQL settings page, holding a site database connection and a set of MBAM connection
 * values. The constructor starts two independent background loads that fill those properties from
 * the server. A shared countdown clears the busy and unsaved flags only after both loads have
 * finished. Any other property change, including the loads' own assignments, marks the page as
 * unsaved. Save sends both connections back in a fixed order and clears the unsaved flag only when
 * both calls succeed.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Common.Reactive;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Entry;
using Obvilix.Core.ConsoleExtension.Plugin.Configure;
using Obvilix.Core.Plugins.Base.Dto;
using Obvilix.Windows.Input;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Obvilix.Core.ConsoleExtension.Plugin.Configure.Pages.Sql
{
    class SqlViewModel : ObservableObject, ISqlViewModel
    {
        private readonly IObvilixClientFactory _clientFactory;
        private readonly ILogger<SqlViewModel> _logger;
        private bool _executing;
        private string _mbamAdministrationUri;
        private string _mbamCSDB;
        private string _mbamRHDB;
        private string _mbamSqlServer;
        private string _sqlDatabase;
        private string _sqlServer;
        private bool _unsavedChanges;
        /// <summary>
        /// Must equal the number of background loads started in the constructor; each load's
        /// finally decrements it once.
        /// </summary>
        private int _pendingLoads = 2;

        public SqlViewModel(IObvilixClientFactory clientFactory, ILogger<SqlViewModel> logger)
        {
            _clientFactory = clientFactory;
            _logger = logger;
            Save = new Command(SaveCommand);
            // Subscribed before the loads begin, so the values they assign also set
            // UnsavedChanges, which LoadFinished then resets.
            PropertyChanged += SqlViewModel_PropertyChanged;

            // Stays busy until LoadFinished sees the count reach zero.
            Executing = true;
            Task.Run(async () =>
            {
                try
                {
                    var result = await _clientFactory.CreateClient().RunAction("Administration", "ListMemcmServiceConnections");

                    // Only successful items are read, and each later one overwrites what an
                    // earlier one set, so the last success wins.
                    foreach (var item in result)
                    {
                        if (item.Result.IsSuccessful)
                        {
                            var sqlServerAndDb = item.Result.Result as MemcmServiceConnectionDto;
                            SqlServer = sqlServerAndDb.SqlServer;
                            SqlDatabase = sqlServerAndDb.Database;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Load failures are only logged. The properties keep whatever was set before
                    // the failure, and finally still counts this load as done.
                    _logger.LogError(e, nameof(SqlViewModel) + "()");
                }
                finally
                {
                    LoadFinished();
                }

            });

            // Runs concurrently with the first load; neither waits on the other.
            Task.Run(async () =>
            {
                try
                {
                    var result = await _clientFactory.CreateClient().RunAction("Administration", "ListMbamServiceConnections");

                    foreach (var item in result)
                    {
                        if (item.Result.IsSuccessful)
                        {
                            var mbamServiceConnectionDto = item.Result.Result as MbamServiceConnectionDto;
                            MBAMSqlServer = mbamServiceConnectionDto.SqlServer;
                            MBAMRHDB = mbamServiceConnectionDto.RecoveryAndHardwareDatabase;
                            MbamAdministrationUri = mbamServiceConnectionDto.AdministrationServiceUri;
                            MBAMCSDB = mbamServiceConnectionDto.ComplianceStatusDatabase;
                        }
                    }
                }
                catch (Exception e)
                {
                    _logger.LogError(e, nameof(SqlViewModel) + "()");
                }
                finally
                {
                    LoadFinished();
                }
            });
        }

        /// <summary>
        /// Interlocked makes the two concurrent decrements safe. Starting from 2, the first load to
        /// finish leaves 1 and does nothing; the second reaches 0 and clears both flags, whichever
        /// order they finish in.
        /// </summary>
        private void LoadFinished()
        {
            if (Interlocked.Decrement(ref _pendingLoads) == 0)
            {
                Executing = false;
                UnsavedChanges = false;
            }
        }

        /// <summary>
        /// Excluding UnsavedChanges and Executing keeps the flag's own changes and busy-state
        /// toggles from counting as edits.
        /// </summary>
        private void SqlViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(UnsavedChanges)
                && e.PropertyName != nameof(Executing))
            {
                UnsavedChanges = true;
            }
        }

        #region Properties
        public bool Executing { get => _executing; set => SetProperty(ref _executing, value); }

        public string MbamAdministrationUri { get => _mbamAdministrationUri; set => SetProperty(ref _mbamAdministrationUri, value); }

        public string MBAMCSDB { get => _mbamCSDB; set => SetProperty(ref _mbamCSDB, value); }

        public string MBAMRHDB { get => _mbamRHDB; set => SetProperty(ref _mbamRHDB, value); }

        public string MBAMSqlServer { get => _mbamSqlServer; set => SetProperty(ref _mbamSqlServer, value); }

        public string SqlDatabase { get => _sqlDatabase; set => SetProperty(ref _sqlDatabase, value); }

        public string SqlServer { get => _sqlServer; set => SetProperty(ref _sqlServer, value); }

        public bool UnsavedChanges { get => _unsavedChanges; set => SetProperty(ref _unsavedChanges, value); }
        public ICommand Save { get; set; }

        #endregion

        #region Commands
        /// <summary>
        /// Because this is async void, errors inside the try are caught and logged here rather than
        /// reaching the caller.
        /// </summary>
        public async void SaveCommand()
        {
            Executing = true;
            try
            {
            var client = _clientFactory.CreateClient();
            // Each call sends a list holding one parameter dictionary. The site's provider and
            // site code come from the shared connection info, and Confirmed is always sent as
            // false.
            await client.RunAction("Administration", "CreateMemcmServiceConnection", new List<Dictionary<string, object>>()
            {
                new Dictionary<string, object>()
                {
                    { "SmsProvider", ConfigMgrConnectionInfo.Instance.SmsProvider },
                    { "SiteCode", ConfigMgrConnectionInfo.Instance.SiteCode },
                    { "SQLDatabase", SqlDatabase },
                    { "SqlServer", SqlServer },
                    { "Confirmed", false }
                }
            });
            // Sent only after the first call completes; if the first throws, this one is skipped.
            await client.RunAction("Administration", "CreateMbamServiceConnection", new List<Dictionary<string, object>>()
            {
                new Dictionary<string, object>()
                {
                    { "MbamAdministrationUri", MbamAdministrationUri },
                    { "MbamRecoveryAndHardwareDatabase", MBAMRHDB },
                    { "MbamComplianceStatusDatabase", MBAMCSDB },
                    { "SqlServer", MBAMSqlServer },
                    { "Confirmed", false }
                }
            });
            // Reached only when both calls succeed. On failure the flag stays set, so the edits
            // still show as unsaved.
            UnsavedChanges = false;
            }
            catch (Exception e)
            {
                _logger.LogError(e, nameof(SaveCommand));
            }
            finally
            {
                // Clears the busy flag on both success and failure.
                Executing = false;
            }
        }
        #endregion
    }
}
