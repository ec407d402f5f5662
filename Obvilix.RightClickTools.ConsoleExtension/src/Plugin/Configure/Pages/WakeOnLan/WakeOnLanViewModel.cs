/*
 * Loads and saves three wake-on-LAN settings: port, packet count and unicast. The constructor sets
 * Executing and, on a background task, fetches all settings. It applies defaults of port 9 and one
 * packet, then overrides each value whose stored text parses. After that it clears Executing and
 * attaches dirty tracking, so loaded values are not counted as edits. The lazily created Save
 * command writes all three values as text and clears the dirty and executing flags. A load failure
 * is logged and leaves Executing true.
 */
namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.Configure.Pages.WakeOnLan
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
    using System.Windows.Input;

    internal class WakeOnLanViewModel : ObservableObject, IWakeOnLanViewModel, IObvilixConfigurationViewModel
    {
        private readonly IObvilixClientFactory _clientFactory;
        private readonly ILogger<WakeOnLanViewModel> _logger;
        private bool _executing;
        private uint _numberOfPackets;
        private uint _port;
        private bool _unicast;
        private bool _unsavedChanges;
        private ICommand _saveCommand;

        public WakeOnLanViewModel(
            IObvilixClientFactory clientFactory,
            ILogger<WakeOnLanViewModel> logger)
        {
            _clientFactory = clientFactory;
            _logger = logger;

            Executing = true;

            Task.Run(async () =>
            {
                try
                {
                    var client = _clientFactory.CreateClient();

                    // settings
                    var currentSettings = await client.GetAllSettings();
                    // The defaults are set before the loop, so a value that is missing or does not
                    // parse leaves them in place. Unicast keeps its field default of false.
                    Port = 9;
                    NumberOfPackets = 1;

                    foreach (Setting setting in currentSettings)
                    {
                        // Only settings stored under this plugin name are read, and saves write
                        // back under the same name.
                        if (setting.Plugin == "ConfigMgrServer")
                        {
                            if (setting?.Name == "WakeOnLanPort")
                            {
                                uint port = 9;
                                // TryParse sets its out value to 0 on failure, but Port is
                                // assigned only on success. For example, "7" gives port 7, while
                                // "abc" or "-1" (not a valid uint) keep port 9.
                                if (uint.TryParse(setting.Value, out port))
                                {
                                    Port = port;
                                }
                            }

                            if (setting?.Name == "Unicast")
                            {
                                bool unicast = false;
                                // bool.TryParse accepts "True" or "false" in any letter case. This
                                // matches the text written by Unicast.ToString on save.
                                if (bool.TryParse(setting.Value, out unicast))
                                {
                                    Unicast = unicast;
                                }
                            }

                            if (setting?.Name == "NumberOfPackets")
                            {
                                uint numberOfPackets = 1;
                                if (uint.TryParse(setting.Value, out numberOfPackets))
                                {
                                    NumberOfPackets = numberOfPackets;
                                }
                            }
                        }
                    }

                    Executing = false;

                    // Attached only after all loaded values are set, so the initial load leaves
                    // UnsavedChanges false.
                    PropertyChanged += WakeOnLanViewModel_PropertyChanged;
                }
                catch (Exception exception)
                {
                    logger.LogError(exception, $"{nameof(WakeOnLanViewModel)}()");
                }
            });
        }

        private void WakeOnLanViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Executing is excluded because the save command sets it to false after clearing
            // UnsavedChanges, which would otherwise mark the page dirty again.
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
        public uint NumberOfPackets
        {
            get => _numberOfPackets;
            set => SetProperty(ref _numberOfPackets, value, nameof(NumberOfPackets));
        }
        public uint Port
        {
            get => _port;
            set => SetProperty(ref _port, value, nameof(Port));
        }
        public bool Unicast
        {
            get => _unicast;
            set => SetProperty(ref _unicast, value, nameof(Unicast));
        }
        public bool UnsavedChanges
        {
            get => _unsavedChanges;
            set => SetProperty(ref _unsavedChanges, value, nameof(UnsavedChanges));
        }

        public ICommand Save
        {
            get
            {
                // The command is created once and cached, so every read of Save returns the same
                // instance.
                if (_saveCommand == null)
                {
                    _saveCommand = new RelayCommand(async () =>
                    {
                        Executing = true;

                        try
                        {
                            var client = _clientFactory.CreateClient();

                            // The three writes are awaited one after another, so each starts only
                            // after the previous one completes. UnsavedChanges is cleared only after
                            // the last one.
                            await client.ChangeSetting("ConfigMgrServer", "WakeOnLanPort", SettingScope.All, Port.ToString());
                            await client.ChangeSetting("ConfigMgrServer", "Unicast", SettingScope.All, Unicast.ToString());
                            await client.ChangeSetting("ConfigMgrServer", "NumberOfPackets", SettingScope.All, NumberOfPackets.ToString());
                            UnsavedChanges = false;
                        }
                        catch (Exception exception)
                        {
                            _logger.LogError(exception, $"{nameof(WakeOnLanViewModel)}.{nameof(Save)}");
                        }
                        finally
                        {
                            Executing = false;
                        }
                    });
                }

                return _saveCommand;
            }
        }
    }
}
