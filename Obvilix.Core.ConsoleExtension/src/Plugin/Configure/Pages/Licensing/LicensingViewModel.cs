/*
 * Backs the licensing settings page: it shows license rows, fetches licenses for an account,
 * imports a license file and refreshes the installed license. Each command that changes the
 * license ends by calling LoadLicenseInfo, which rebuilds the LicenseStatus collection on the UI
 * dispatcher from the injected license client. The last-check time is held here, but every
 * assignment also writes it to the core settings. Feedback goes to Message, or to a message box in
 * the account path. StandaloneMode is set at construction from whether a management server URI is
 * configured.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.Win32;
using Obvilix.Core.ConsoleExtension.Services.Licensing;
using Obvilix.Core.ConsoleExtension.Services.Settings;
using Obvilix.Core.LicenseActivation;
using Obvilix.Core.LicenseManager;
using Obvilix.Core.ConsoleExtension.Plugin.Configure;
using Obvilix.Core.Common.Reactive;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Windows.Input;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading.Tasks;
using System.Windows;

namespace Obvilix.Core.ConsoleExtension.Plugin.Configure.Pages.Licensing
{
    class LicensingViewModel : ObservableObject, ILicensingViewModel
    {
        #region Private
        private readonly IWritableOptions<CoreSettings> _coreSettings;
        private readonly string _obvilixManagementServerUri;
        private readonly ILicenseClient _licenseClient;
        private readonly ILogger<LicensingViewModel> _logger;
        /// <summary>
        /// One validator instance is reused for every username check in RetrieveLicenseCommand.
        /// </summary>
        private readonly EmailAddressAttribute _emailChecker = new EmailAddressAttribute();
        /// <summary>
        /// Endpoint for the account-based license lookup; only RetrieveLicenseCommand uses it, not
        /// the injected license client.
        /// </summary>
        private const string _uri = "https://auth.vendor.example";
        private DateTimeOffset _lastLicenseCheck;
        private ObservableCollection<LicenseStatusInfo> _licenseStatus = new ObservableCollection<LicenseStatusInfo>();
        private string _message;
        private SecureString _passwordSecureString;
        private bool _standaloneMode;
        #endregion

        public LicensingViewModel(IWritableOptions<CoreSettings> coreSettings, IObvilixServerUrlProvider obvilixServerUrlProvider, ILicenseClient licenseClient, ILogger<LicensingViewModel> logger)
        {
            _coreSettings = coreSettings;
            _obvilixManagementServerUri = obvilixServerUrlProvider.GetServerUri();
            _licenseClient = licenseClient;
            // A null, empty or whitespace server URI means no management server, so the page runs
            // standalone.
            StandaloneMode = string.IsNullOrWhiteSpace(_obvilixManagementServerUri);

            RetrieveLicense = new Command(RetrieveLicenseCommand);
            BrowseForLicense = new Command(BrowseForLicenseCommand);
            UpdateLicense = new Command(UpdateLicenseCommand);
            Save = new Command(SaveCommand);

            _logger = logger;
            _coreSettings = coreSettings;

            // Goes through the property setter, so the loaded value is written straight back to
            // the settings in the getter's local-time form.
            LastLicenseCheck = _coreSettings.Value.LastLicenseCheck;
            // Starts a background load; the constructor returns before the rows arrive.
            LoadLicenseInfo();
        }

        #region Public
        public Command RetrieveLicense { get; set; }
        public Command BrowseForLicense { get; set; }
        public Command UpdateLicense { get; set; }
        public bool Executing => false;
        public ObservableCollection<LicenseStatusInfo> LicenseStatus { get => _licenseStatus; set => SetProperty(ref _licenseStatus, value); }
        public string Username { get; set; }
        /// <summary>
        /// The getter returns the same instant shifted to the machine's local offset, so 12:00
        /// +00:00 reads as 14:00 +02:00 on a UTC+2 machine. The setter raises change notification,
        /// then saves that local form through the settings update.
        /// </summary>
        public DateTimeOffset LastLicenseCheck { get => (DateTimeOffset)_lastLicenseCheck.LocalDateTime; set { SetProperty(ref _lastLicenseCheck, value, nameof(LastLicenseCheck)); _coreSettings.Update(opt => opt.LastLicenseCheck = LastLicenseCheck); } }
        public string Message { get => _message; set => SetProperty(ref _message, value); }
        public SecureString PasswordSecureString { get => _passwordSecureString; set => SetProperty(ref _passwordSecureString, value); }
        public bool UnsavedChanges => false;
        public System.Windows.Input.ICommand Save { get; set; }

        private void SaveCommand()
        {
            _coreSettings.Update(opt => opt.LastLicenseCheck = LastLicenseCheck);
        }

        public bool StandaloneMode { get => _standaloneMode; set => SetProperty(ref _standaloneMode, value); }
        #endregion

        #region Commands
        /// <summary>
        /// Runs as async void from the command, so failures must be caught here. The outer catch
        /// logs them and shows an error box through the dispatcher.
        /// </summary>
        async void RetrieveLicenseCommand()
        {
            try
            {
                // The checks run in order and stop at the first failure, leaving only Message set
                // and nothing sent.
                if (!_emailChecker.IsValid(Username))
                {
                    Message = "Username must be a valid email address.";
                    return;
                }
                if (PasswordSecureString == null || PasswordSecureString.Length == 0)
                {
                    Message = "Password must not be blank";
                    return;
                }

                var licenseClient = new Core.LicenseClient.LicenseClient(_uri);
                // The password leaves the SecureString only here, as a plain string passed to the
                // account lookup.
                var results = await licenseClient.GetLicensesForAccount(Username, ConvertToUnsecureString(PasswordSecureString));
                // Licenses are saved before other processes are stopped and the rows reloaded, so
                // a failed save skips both steps and goes to the outer catch.
                await new ComboLicenseFileProvider().SaveLicenseAsync(results);
                // Every process with this name except the current one is killed. A failure on one
                // process is logged as a warning and the loop moves on.
                foreach (var process in Process.GetProcessesByName("Right Click Tools Desktop"))
                {
                    try
                    {
                        if (process.Id != Process.GetCurrentProcess().Id)
                        {
                            process.Kill();
                        }
                    }
                    catch (Exception e)
                    {
                        _logger.LogWarning(e, e.Message);
                    }
                }
                LoadLicenseInfo();

                MessageBox.Show("License refresh complete.  You may need to restart the ConfigMgr console for the changes to take effect.");
            }
            catch (Exception e)
            {
                _logger.LogError(e, nameof(RetrieveLicense) + "()");
                Application.Current.Dispatcher.Invoke(() =>
                {
                    MessageBox.Show(e.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                });
            }
        }

        /// <summary>
        /// Runs the browse flow on a thread-pool task, so the command returns at once and
        /// exceptions stay inside that task.
        /// </summary>
        void BrowseForLicenseCommand()
        {
            Task.Run(BrowseForLicenseAsync);
        }

        async Task BrowseForLicenseAsync()
        {
            var openFileDialog = new OpenFileDialog();
            // Accepts files ending in .license2 or .zip; cancelling the dialog leaves everything
            // unchanged.
            openFileDialog.Filter = "Obvilix License Files (*.license2, *.zip) | *.license2;*.zip";
            if (openFileDialog.ShowDialog() == true)
            {
                try
                {
                    var licenseManager = new Core.LicenseManager.LicenseManager(new CustomLicenseFileProvider(openFileDialog.FileName), _logger);
                    var statuses = await licenseManager.GetLicenseStatusAsync(ApplicationGUIDs.ObvilixRCT);
                    // No statuses at all means the file could not be read as a license for this
                    // application.
                    if (statuses == null || statuses.Count() == 0)
                    {
                        Message = "License file is invalid.";
                        return;
                    }

                    else if (statuses.Where(x => x.Status == ObvilixLicenseFileStatus.Valid || x.Status == ObvilixLicenseFileStatus.Pending).Count() == 0)
                    {
                        // Reached when statuses exist but none is Valid or Pending, so a Pending
                        // license still counts as usable.
                        Message = "License is expired.";
                        return;
                    }
                    // Only a file that passed both checks has its licenses read and saved into the
                    // combined provider.
                    var licenses = await licenseManager.GetLicensesAsync(ApplicationGUIDs.ObvilixRCT);
                    await licenseManager.SaveLicenseAsync(licenses, new ComboLicenseFileProvider());

                    // Here the reload starts before other processes are killed, and the result is
                    // reported through Message without a message box.
                    LoadLicenseInfo();
                    foreach (var process in Process.GetProcessesByName("Right Click Tools Desktop"))
                    {
                        try
                        {
                            if (process.Id != Process.GetCurrentProcess().Id)
                            {
                                process.Kill();
                            }
                        }
                        catch (Exception e)
                        {
                            _logger.LogWarning(e, e.Message);
                        }
                    }
                    Message = "License refresh complete.  You may need to restart the ConfigMgr console for the changes to take effect.";
                }
                catch(Exception e)
                {
                    // Any failure in reading, checking or saving ends here, with the exception
                    // text appended to Message.
                    Message = "Failed to load license: " + e.Message;
                }
                
            }
        }

        void UpdateLicenseCommand()
        {
            Task.Run(UpdateLicenseAsync);
        }

        /// <summary>
        /// On failure the method returns before touching LastLicenseCheck, so the stored check time
        /// only moves forward after a successful update.
        /// </summary>
        async Task UpdateLicenseAsync()
        {
            try
            {
                await new ComboLicenseFileProvider().UpdateLicenseAsync();
            }
            catch (Exception e)
            {
                Message = "Failed to update license:" + e.Message;
                return;
            }
            // DateTime.UtcNow converts to an offset of zero, and the setter saves it to the
            // settings.
            LastLicenseCheck = DateTime.UtcNow;
            Message = "Successfully updated license.";
            LoadLicenseInfo();
        }
        #endregion

        #region Private
        /// <summary>
        /// Callers don't wait for this. Errors are reported through Message, and the rows are
        /// cleared.
        /// </summary>
        void LoadLicenseInfo()
        {
            Task.Run(async () =>
            {
                try
                {
                    // The async lambda starts on the UI thread, and after awaiting the client it
                    // resumes there through the dispatcher context. That keeps Clear and Add on
                    // the thread that owns the bound collection. Invoke returns the lambda's task,
                    // which the pool thread awaits so failures reach the catch.
                    await Application.Current.Dispatcher.Invoke<Task>(async () =>
                    {
                        LicenseStatus.Clear();
                        var licenses = await _licenseClient.GetLicenseStatus();
                        foreach (var license in licenses)
                        {
                            // Uses the implicit conversion defined in LicenseStatusInfo.
                            LicenseStatus.Add((LicenseStatusInfo)license);
                        }
                    });
                }
                catch (Exception e)
                {
                    Message = "Failed to load license info: " + e.Message;
                    // The collection is cleared on the dispatcher so a partly filled list from a
                    // failed load is not left showing.
                    Application.Current.Dispatcher.Invoke(() => {
                        LicenseStatus.Clear();
                    });
                }
            });
        }

        /// <summary>
        /// Copies the secret into an unmanaged Unicode buffer and builds a managed string from it.
        /// The buffer is zeroed and freed in finally, even if the copy throws. The returned string
        /// itself lives in ordinary managed memory.
        /// </summary>
        string ConvertToUnsecureString(SecureString securePassword)
        {
            if (securePassword == null)
                throw new ArgumentNullException("securePassword");

            IntPtr unmanagedString = IntPtr.Zero;
            try
            {
                unmanagedString = Marshal.SecureStringToGlobalAllocUnicode(securePassword);
                return Marshal.PtrToStringUni(unmanagedString);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(unmanagedString);
            }
        }

        #endregion
    }
}
