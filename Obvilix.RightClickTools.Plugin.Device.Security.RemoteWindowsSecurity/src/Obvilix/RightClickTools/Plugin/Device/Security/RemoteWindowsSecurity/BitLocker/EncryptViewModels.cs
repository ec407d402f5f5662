using Obvilix.Core.Common.Reactive;
using Obvilix.RightClickTools.Plugins.BitLocker.Abstractions;
using Obvilix.WPF.Wizard;
using System.Collections.ObjectModel;

namespace Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.BitLocker
{
    /// <summary>The encrypt window: the wizard's current page.</summary>
    public class EncryptViewModel : ObservableObject
    {
        private IWizardNodeController _currentNode;

        public IWizardNodeController CurrentNode { get => _currentNode; set => SetProperty(ref _currentNode, value); }
    }

    /// <summary>The first wizard page: which volume types to encrypt.</summary>
    public class EncryptPageViewModel : ObservableObject
    {
        public ObservableCollection<VolumeTypes> Items { get; } = new ObservableCollection<VolumeTypes>();

        public class VolumeTypes : ObservableObject
        {
            private bool _selected;
            private bool _enabled;

            public string Name { get; set; }

            public bool Selected { get => _selected; set => SetProperty(ref _selected, value); }

            public bool Enabled { get => _enabled; set => SetProperty(ref _enabled, value); }
        }
    }

    /// <summary>The page of a volume type that takes a numerical password and/or a passphrase.</summary>
    public class FixedViewModel : ObservableObject
    {
        private EncryptionMethods _selectedEncryptionMethod;
        private bool _numPassChecked = true;
        private bool _passphraseChecked;
        private string _passphrase;
        private bool _passphraseEnabled;
        private bool _usedSpaceOnly = true;

        public EncryptionMethods SelectedEncryptionMethod { get => _selectedEncryptionMethod; set => SetProperty(ref _selectedEncryptionMethod, value); }

        public bool NumPass_Checked { get => _numPassChecked; set => SetProperty(ref _numPassChecked, value); }

        public bool Passphrase_Checked { get => _passphraseChecked; set => SetProperty(ref _passphraseChecked, value); }

        public string Passphrase { get => _passphrase; set => SetProperty(ref _passphrase, value); }

        public bool PassphraseEnabled { get => _passphraseEnabled; set => SetProperty(ref _passphraseEnabled, value); }

        public bool UsedSpaceOnly { get => _usedSpaceOnly; set => SetProperty(ref _usedSpaceOnly, value); }
    }

    /// <summary>The removable-volume page: the same choices as for fixed volumes.</summary>
    public class RemovableViewModel : FixedViewModel
    {
    }

    /// <summary>The operating-system volume page: TPM, TPM and PIN, numerical password.</summary>
    public class SystemViewModel : ObservableObject
    {
        private EncryptionMethods _selectedEncryptionMethod;
        private bool _tpmChecked = true;
        private bool _tpmPinChecked;
        private bool _numPassChecked = true;
        private string _pin;
        private bool _pinEnabled;
        private bool _usedSpaceOnly = true;

        public EncryptionMethods SelectedEncryptionMethod { get => _selectedEncryptionMethod; set => SetProperty(ref _selectedEncryptionMethod, value); }

        public bool Tpm_Checked { get => _tpmChecked; set => SetProperty(ref _tpmChecked, value); }

        public bool TpmPin_Checked { get => _tpmPinChecked; set => SetProperty(ref _tpmPinChecked, value); }

        public bool NumPass_Checked { get => _numPassChecked; set => SetProperty(ref _numPassChecked, value); }

        public string Pin { get => _pin; set => SetProperty(ref _pin, value); }

        public bool PinEnabled { get => _pinEnabled; set => SetProperty(ref _pinEnabled, value); }

        public bool UsedSpaceOnly { get => _usedSpaceOnly; set => SetProperty(ref _usedSpaceOnly, value); }
    }

    /// <summary>The last wizard page: one line per volume type.</summary>
    public class SummaryViewModel : ObservableObject
    {
        public ObservableCollection<Summary> Items { get; } = new ObservableCollection<Summary>();

        public class Summary
        {
            public string Header { get; set; }
            public string EncryptionMethod { get; set; }
            public string KeyProtectors { get; set; }
            public bool UsedSpaceOnly { get; set; }
            public string Passphrase { get; set; }
        }
    }
}
