/*
 * Holds the text of a rename prompt and asks its window to close, passing true for submit and
 * false for cancel.
 */
using System;
using System.Windows.Input;
using Obvilix.Core.ConsoleExtension.Shared.UI;
using Obvilix.Windows.Input;

namespace Plugin.Device.KioskManager.ManageProfiles
{
    internal class RenameDialogViewModel : ViewModelBase
    {
        public string OriginalName { get; }

        private string _newName;
        public string NewName
        {
            get => _newName;
            set
            {
                _newName = value;
                NotifyPropertyChanged(nameof(NewName));
            }
        }

        public ICommand SubmitCommand { get; } = null;

        public ICommand CancelCommand { get; } = null;

        public event Action<bool> CloseRequested;

        public RenameDialogViewModel(string currentName)
        {
            OriginalName = currentName;
            // The field starts out holding the current name, so submitting it unchanged gives back
            // the original text.
            NewName = currentName;

            // Purposefully not supplying CanExecute delegates.
            // These are always executable
            SubmitCommand = new Command(() =>
            {
                // Nothing is checked here: the caller compares NewName with the old name and
                // decides whether to act.
                CloseRequested?.Invoke(true);
            });

            CancelCommand = new Command(() =>
            {
                CloseRequested?.Invoke(false);
            });
        }
    }
}
