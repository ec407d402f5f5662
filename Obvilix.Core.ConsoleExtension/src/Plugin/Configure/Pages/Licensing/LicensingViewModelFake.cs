/*
 * Supplies fixed sample data so the licensing view can render without services: two status rows, a
 * placeholder username and message, an empty password and the current time as last check. Commands
 * and Save stay null, and Executing and UnsavedChanges are always false.
 */
using Obvilix.Windows.Input;
using System;
using System.Collections.ObjectModel;
using System.Security;
using System.Windows.Input;

namespace Obvilix.Core.ConsoleExtension.Plugin.Configure.Pages.Licensing
{
    class LicensingViewModelFake : ILicensingViewModel
    {
        public Command RetrieveLicense { get; set; }
        public Command BrowseForLicense { get; set; }
        public Command UpdateLicense { get; set; }
        public bool Executing => false;
        public ObservableCollection<LicenseStatusInfo> LicenseStatus { get; set; }
        public DateTimeOffset LastLicenseCheck { get; set; } = DateTime.Now;
        public string Username { get; set; } = "UserName@company.example";
        public string Message { get; set; } = "Message";
        public SecureString PasswordSecureString { get; set; } = new SecureString();
        public bool UnsavedChanges => false;

        public ICommand Save { get; }

        /// <summary>
        /// One row is Valid for a year and the other Pending for five days, so both status kinds
        /// appear. Dates use the local clock at construction.
        /// </summary>
        public LicensingViewModelFake()
        {
            LicenseStatus = new ObservableCollection<LicenseStatusInfo>();
            LicenseStatus.Add(new LicenseStatusInfo()
            {
                Type = "Right Click Tools",
                DeviceCount = 1000,
                ExpirationDate = DateTime.Now + TimeSpan.FromDays(365),
                Status = "Valid"
            });
            LicenseStatus.Add(new LicenseStatusInfo()
            {
                Type = "Endpoint Insights",
                DeviceCount = 1000,
                ExpirationDate = DateTime.Now + TimeSpan.FromDays(5),
                Status = "Pending"
            });
        }
    }
}
