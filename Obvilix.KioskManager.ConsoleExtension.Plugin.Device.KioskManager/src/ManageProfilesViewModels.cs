/*
 * Wraps a kiosk configuration profile, made of a name and its profile text, so that WPF lists can
 * bind to it. Each change to Name or Profile raises an event that carries both the old value and
 * the new one. The wrapper is built from a LabManagementConfiguratorProfile and turned back into
 * one with ToProfile, so edits stay on the view model until it is converted.
 */
using System.Windows;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Shared.UI;
using Obvilix.KioskManager.Plugins.KioskManager.Abstractions;
using Obvilix.Windows.Input;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.KioskManager
{
    /// <summary>
    /// Property-change arguments that also carry the value before and after the change, so a
    /// listener can tell, for example, what a profile was renamed from.
    /// </summary>
    public class PropertyChangedExtendedEventArgs<T> : System.ComponentModel.PropertyChangedEventArgs
    {
        public PropertyChangedExtendedEventArgs(string propertyName, T oldValue, T newValue) : base(propertyName)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public virtual T OldValue { get; private set; }
        public virtual T NewValue { get; private set; }
    }

    public class LabManagementConfiguratorProfileViewModel : ViewModelBase, INotifyPropertyChangedExtended<string>
    {

        private string _name;
        private string _profile;
        private bool _edit;

        public string Name
        {
            get => _name;
            set
            {
                // An empty or null name is refused with a warning box and the old name is kept, so
                // Name never becomes empty once it has been set.
                if (string.IsNullOrEmpty(value))
                {
                    MessageBox.Show(
                        "The profile name cannot be empty.",
                        "Provide Valid Profile Name",
                        MessageBoxButton.OK,
                        MessageBoxImage.Exclamation);
                    return;
                }

                string oldValue = _name;
                _name = value;
                // A successful rename also leaves edit mode.
                Edit = false;
                OnPropertyChangedExtended("Name", oldValue, _name);
            }
        }

        public string Profile
        {
            get => _profile;
            set
            {
                string oldValue = _profile;
                _profile = value;
                OnPropertyChangedExtended("Profile", oldValue, _profile);
            }
        }

        public bool Edit
        {
            get => _edit;
            set => SetProperty(ref _edit, value, nameof(Edit));
        }

        public LabManagementConfiguratorProfileViewModel()
        {
        }

        /// <summary>
        /// Copies through the property setters, so an empty name in the source profile shows the
        /// warning box and leaves Name null.
        /// </summary>
        public LabManagementConfiguratorProfileViewModel(LabManagementConfiguratorProfile profile)
        {
            Name = profile.Name;
            Profile = profile.Profile;
        }

        public LabManagementConfiguratorProfile ToProfile()
        {
            return new LabManagementConfiguratorProfile
            {
                Name = Name,
                Profile = Profile
            };
        }

        public event PropertyChangedExtendedEventHandler<string> PropertyChangedExtended;
        private void OnPropertyChangedExtended(string property, string oldValue, string newValue) => PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs<string>(property, oldValue, newValue));
    }

}
