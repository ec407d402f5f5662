/*
 * Loads the ticketing instance address from the server and saves it back. The constructor sets
 * Executing and fetches all settings on a background task. It keeps the value of the matching
 * plugin and name, clears Executing, and only then attaches dirty tracking so the load does not
 * count as an edit. Save sets Executing, writes the address for all scopes, and clears both flags.
 * If loading fails, the error is logged, Executing stays true and dirty tracking is never
 * attached.
 */
namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.Configure.Pages.ServiceNow
{
    using Microsoft.Extensions.Logging;
    using Obvilix.Core.Common.Reactive;
    using Obvilix.Core.ConsoleExtension.Client;
    using Obvilix.Core.ConsoleExtension.Plugin.Configure;
    using Obvilix.Core.Plugins.Base.Settings;
    using Obvilix.Windows.Input;

    using System;
    using System.ComponentModel;
    using System.Threading.Tasks;

    internal class ServiceNowViewModel : ObservableObject, IServiceNowViewModel, IObvilixConfigurationViewModel
    {
        private readonly IObvilixClientFactory _clientFactory;
        private readonly ILogger<ServiceNowViewModel> _logger;
        private bool _executing;
        private string _instanceUrl;
        private bool _unsavedChanges;

        public ServiceNowViewModel(
            IObvilixClientFactory clientFactory,
            ILogger<ServiceNowViewModel> logger)
        {
            _clientFactory = clientFactory;
            _logger = logger;

            Save = new Command(SaveCommand);

            Executing = true;

            // The constructor returns before the settings arrive, and the property setters inside
            // run on a thread-pool thread, so their PropertyChanged events are raised there.
            Task.Run(async () =>
            {
                try
                {
                    var client = _clientFactory.CreateClient();

                    // settings
                    var settingResults = await client.GetAllSettings();
                    // If several settings match, the last one in the list decides InstanceUrl.
                    foreach (Setting setting in settingResults)
                    {
                        if (setting.Plugin == "ServiceNow")
                        {
                            if (setting?.Name == "ServiceNowInstanceURL")
                            {
                                InstanceUrl = setting.Value;
                            }
                        }
                    }

                    Executing = false;

                    PropertyChanged += ServiceNowViewModel_PropertyChanged;
                }
                catch (Exception exception)
                {
                    logger.LogError(exception, $"{nameof(ServiceNowViewModel)}()");
                }
            });
        }

        private void ServiceNowViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Executing is excluded as well because save sets it to true and then false after
            // clearing UnsavedChanges. Without the exclusion, that final Executing change would
            // mark the page dirty again.
            if (e.PropertyName != nameof(UnsavedChanges) && e.PropertyName != nameof(Executing))
            {
                UnsavedChanges = true;
            }
        }

        public bool Executing
        {
            get => _executing;
            set => SetProperty(ref _executing, value, nameof(Executing));
        }

        public string InstanceUrl
        {
            get => _instanceUrl;
            set => SetProperty(ref _instanceUrl, value, nameof(InstanceUrl));
        }

        public bool UnsavedChanges
        {
            get => _unsavedChanges;
            set => SetProperty(ref _unsavedChanges, value, nameof(UnsavedChanges));
        }

        public System.Windows.Input.ICommand Save { get; set; }

        /// <summary>
        /// Each step after the await runs only once the server write has completed, so Executing
        /// covers the whole write.
        /// </summary>
        public async void SaveCommand()
        {
            Executing = true;
            try
            {
                var client = _clientFactory.CreateClient();

                await client.ChangeSetting("ServiceNow", "ServiceNowInstanceURL", SettingScope.All, InstanceUrl);

                UnsavedChanges = false;
            }
            catch (Exception exception)
            {
                _logger.LogError(exception, $"{nameof(ServiceNowViewModel)}.{nameof(SaveCommand)}()");
            }
            finally
            {
                Executing = false;
            }
        }
    }
}
