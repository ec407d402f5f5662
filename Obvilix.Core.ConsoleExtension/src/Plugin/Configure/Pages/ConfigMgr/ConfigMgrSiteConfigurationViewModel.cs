/*
 * Edits the ConfigMgr SMS provider and site code, which are kept in writable options. The
 * constructor copies the stored values into bindable properties and only then subscribes to its
 * own PropertyChanged. After that, any edit marks the page as having unsaved changes. The Save
 * command writes both values back through the options Update call and clears that flag on success.
 * On failure it shows the message in a box and logs the exception.
 */
using System;
using System.Threading;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Common.Reactive;
using Obvilix.Core.ConsoleExtension.Services.Settings;
using Obvilix.Windows.Input;

namespace Obvilix.Core.ConsoleExtension.Plugin.Configure.Pages.ConfigMgr
{
    internal class ConfigMgrSiteConfigurationViewModel : ObservableObject, IConfigMgrSiteConfigurationViewModel
    {
        private readonly IWritableOptions<ConfigMgrSiteConfiguration> _options;
        private readonly ILogger<ConfigMgrSiteConfigurationViewModel> _logger;
        /// <summary>
        /// Allows only one save at a time; a Save issued while another is running is dropped rather
        /// than queued.
        /// </summary>
        private readonly SemaphoreSlim _saveLock = new SemaphoreSlim(1, 1);

        public ConfigMgrSiteConfigurationViewModel(IWritableOptions<ConfigMgrSiteConfiguration> options, ILogger<ConfigMgrSiteConfigurationViewModel> logger)
        {
            _options = options;
            _logger = logger;

            Save = new Command(SaveCommand);

            SmsProvider = options.Value.SmsProvider;
            SiteCode = options.Value.SiteCode;

            // Subscribing after the initial assignments keeps the loading of stored values from
            // marking the page as changed.
            PropertyChanged += ConfigMgrSiteConfigurationViewModel_PropertyChanged;
        }

        private void ConfigMgrSiteConfigurationViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The two bookkeeping flags are excluded. Without this check, clearing UnsavedChanges
            // or toggling Executing during a save would set UnsavedChanges straight back to true.
            if (e.PropertyName != nameof(UnsavedChanges) && e.PropertyName != nameof(Executing))
                UnsavedChanges = true;
        }

        public string SmsProvider
        {
            get => _smsProvider;
            set => SetProperty(ref _smsProvider, value);
        }

        public string SiteCode
        {
            get => _siteCode;
            set => SetProperty(ref _siteCode, value);
        }

        public System.Windows.Input.ICommand Save { get; set; }

        public bool UnsavedChanges
        {
            get => _unsavedChanges;
            set => SetProperty(ref _unsavedChanges, value);
        }

        public bool Executing
        {
            get => _executing;
            set => SetProperty(ref _executing, value);
        }

        private string _smsProvider;
        private string _siteCode;
        private bool _unsavedChanges;
        private bool _executing;

        private void SaveCommand()
        {
            // Wait(0) tries the lock without blocking and returns false at once if a save is
            // already in progress.
            if (!_saveLock.Wait(0))
                return;

            try
            {
                Executing = true;
                _options.Update(opt =>
                {
                    opt.SmsProvider = SmsProvider;
                    opt.SiteCode = SiteCode;
                });

                // Reached only when Update did not throw, so a failed save leaves the page marked
                // as unsaved.
                UnsavedChanges = false;
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message);
                _logger?.LogError(e, $"{nameof(ConfigMgrSiteConfigurationViewModel)}() ");
            }
            finally
            {
                // Runs on both success and failure, so the busy flag is cleared and the lock is
                // released for the next save.
                Executing = false;
                _saveLock.Release();
            }
        }
    }
}
