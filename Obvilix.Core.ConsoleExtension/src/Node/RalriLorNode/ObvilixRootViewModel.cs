/*
 * Backs a console start view with license, version and connection details, plus commands that open
 * help pages or start a configuration plugin. The constructor stores four services and calls
 * GatherInfo. GatherInfo reads the installed desktop version, asks the server client for license
 * status and server version, and compares both with a release list fetched over HTTP. It then
 * picks welcome text and visibility by edition, and finally tests the remote server. The steps
 * share state through the bindable properties, so their order matters, and every setter raises
 * PropertyChanged so a bound view sees each value as its asynchronous step finishes.
 */
using Newtonsoft.Json;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Entry;
using Obvilix.Core.ConsoleExtension.Plugin.Configure;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.Common;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Windows.Input;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;

namespace Obvilix.Core.ConsoleExtension.Node.RalriLorNode
{
    /// <summary>
    /// Exposes plain properties and Command objects for data binding; there is no validation or
    /// undo, and each setter notifies on every assignment, even when the value is unchanged.
    /// </summary>
    public class ObvilixRootViewModel : INotifyPropertyChanged
    {
        private readonly IPluginExecutor _pluginExecutor;
        private readonly IObvilixClientFactory _clientFactory;
        /// <summary>
        /// Collects the text of exceptions from the desktop version read, the license-independent
        /// release check and the remote server test, instead of showing them to the user.
        /// </summary>
        public List<string> ErrorMessages = new List<string>();
        private readonly IObvilixServerUrlProvider _obvilixServerUrlProvider;
        private readonly IVersionProvider _versionProvider;

        /// <summary>
        /// All four services must be set before GatherInfo is called, because its steps use them at
        /// once. GatherInfo is async void, so it runs synchronously only up to its first await that
        /// does not complete at once. Later steps may therefore finish after the constructor
        /// returns, and the commands below are usually assigned before most data arrives.
        /// </summary>
        public ObvilixRootViewModel(IPluginExecutor pluginExecutor, IObvilixClientFactory clientFactory, IObvilixServerUrlProvider obvilixServerUrlProvider, IVersionProvider versionProvider)
        {
            _pluginExecutor = pluginExecutor;
            _clientFactory = clientFactory;
            _obvilixServerUrlProvider = obvilixServerUrlProvider;
            _versionProvider = versionProvider;
            GatherInfo();
            WelcomeCommand = new Command(clickWelcomeCommand, true);
            ConfigureObvilix = new Command(configureObvilix, true);
            ContactSupport = new Command(contactSupport, true);
            ViewDocs = new Command(viewDocs, true);
            GoToPortal = new Command(goToPortal, true);
            OpenForum = new Command(openForum, true);
            ViewHelpVids = new Command(viewHelpVids, true);
        }

        /// <summary>
        /// Starts the configuration plugin with the site code and SMS provider held by the shared
        /// ConfigMgrConnectionInfo instance; any exception from the start is shown in a message box
        /// rather than propagated to the binding.
        /// </summary>
        private void configureObvilix()
        {
            try
            {
                _pluginExecutor.Start<ConfigurePlugin>(new InputParameters { SiteCode = ConfigMgrConnectionInfo.Instance.SiteCode, SiteServer = ConfigMgrConnectionInfo.Instance.SmsProvider });
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to launch Configure Obvilix utility. " + ex.Message);
            }
        }

        /// <summary>
        /// The handlers from here on each open one fixed web page with Process.Start and turn any
        /// failure into a message box, so a command never throws back into the view.
        /// </summary>
        private void contactSupport()
        {
            try
            {
                Process.Start("https://www.vendor.example/support?utm_source=node&utm_medium=support&utm_campaign=support");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to launch support website. " + ex.Message);
            }
        }

        private void viewDocs()
        {
            try
            {
                Process.Start("https://docs.vendor.example/index.html?utm_source=node&utm_medium=node&utm_campaign=node");
            }
            catch(Exception ex)
            {
                MessageBox.Show("Unable to launch documentation website. " + ex.Message);
            }
        }

        private void goToPortal()
        {
            try
            {
                Process.Start("https://portal.vendor.example/");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to launch Enterprise Portal website. " + ex.Message);
            }
        }

        private void openForum()
        {
            try
            {
                Process.Start("https://forum.vendor.example/?utm_source=node&utm_medium=discourse&utm_campaign=discourse");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to launch forum website. " + ex.Message);
            }
        }

        private void viewHelpVids()
        {
            try
            {
                Process.Start("https://www.youtube.com/channel/CHANNEL_ID");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to launch forum website. " + ex.Message);
            }
        }

        /// <summary>
        /// Opens whatever WelcomeCommandUrl holds when clicked, which CustomizeByEdition sets by
        /// edition; if the button is used before that value is set, the start fails and the catch
        /// reports it.
        /// </summary>
        private void clickWelcomeCommand()
        {
            try
            {
                Process.Start(WelcomeCommandUrl);
            }
            catch(Exception ex)
            {
                MessageBox.Show("Unable to launch website. " + ex.Message);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public Command WelcomeCommand { get; set; }
        public Command ConfigureObvilix { get; set; }
        public Command ContactSupport { get; set; }
        public Command ViewDocs { get; set; }
        public Command GoToPortal { get; set; }
        public Command OpenForum { get; set; }
        public Command ViewHelpVids { get; set; }

        /// <summary>
        /// Every property below follows one pattern: store the value, then raise PropertyChanged
        /// with the property's own name so bindings refresh.
        /// </summary>
        private string _licenseOrg;
        public string LicenseOrg
        {
            get => _licenseOrg;
            set
            {
                _licenseOrg = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(LicenseOrg)));
            }
        }

        private string _remoteServer;
        public string RemoteServer
        {
            get => _remoteServer;
            set
            {
                _remoteServer = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(RemoteServer)));
            }
        }

        private string _welcomeText1;
        public string WelcomeText1
        {
            get => _welcomeText1;
            set
            {
                _welcomeText1 = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(WelcomeText1)));
            }
        }

        private string _welcomeText2;
        public string WelcomeText2
        {
            get => _welcomeText2;
            set
            {
                _welcomeText2 = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(WelcomeText2)));
            }
        }

        private string _welcomeButtonContent;
        public string WelcomeButtonContent
        {
            get => _welcomeButtonContent;
            set
            {
                _welcomeButtonContent = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(WelcomeButtonContent)));
            }
        }

        /// <summary>
        /// Target of WelcomeCommand; chosen in CustomizeByEdition between the overview page and the
        /// support page depending on CurrentEdition.
        /// </summary>
        private string _welcomeCommandUrl;
        public string WelcomeCommandUrl
        {
            get => _welcomeCommandUrl;
            set
            {
                _welcomeCommandUrl = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(WelcomeCommandUrl)));
            }
        }

        private string _currentDesktopVersion;
        public string CurrentDesktopVersion
        {
            get => _currentDesktopVersion;
            set
            {
                _currentDesktopVersion = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CurrentDesktopVersion)));
            }
        }

        private string _currentDesktopVersionDisplay;
        public string CurrentDesktopVersionDisplay
        {
            get => _currentDesktopVersionDisplay;
            set
            {
                _currentDesktopVersionDisplay = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CurrentDesktopVersionDisplay)));
            }
        }

        public Edition? _currentEdition;
        /// <summary>
        /// Null until GetInstalledServerVersion finds a usable license item; CustomizeByEdition
        /// treats null through its final else branch.
        /// </summary>
        public Edition? CurrentEdition
        {
            get => _currentEdition;
            set
            {
                _currentEdition = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CurrentEdition)));
            }
        }

        private string _currentServerVersion;
        public string CurrentServerVersion
        {
            get => _currentServerVersion;
            set
            {
                _currentServerVersion = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CurrentServerVersion)));
            }
        }

        private string _currentServerVersionDisplay;
        public string CurrentServerVersionDisplay
        {
            get => _currentServerVersionDisplay;
            set
            {
                _currentServerVersionDisplay = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CurrentServerVersionDisplay)));
            }
        }

        private bool _enterprise;
        public bool Enterprise
        {
            get => _enterprise;
            set
            {
                _enterprise = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Enterprise)));
            }
        }

        private DateTime? _licenseExpiration;
        public DateTime? LicenseExpiration
        {
            get => _licenseExpiration;
            set
            {
                _licenseExpiration = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(LicenseExpiration)));
            }
        }

        private bool _newDesktopVersion;
        public bool NewDesktopVersion
        {
            get => _newDesktopVersion;
            set
            {
                _newDesktopVersion = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(NewDesktopVersion)));
            }
        }

        private bool _newServerVersion;
        public bool NewServerVersion
        {
            get => _newServerVersion;
            set
            {
                _newServerVersion = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(NewServerVersion)));
            }
        }

        /// <summary>
        /// Starts at full opacity; CustomizeByEdition lowers it to 0.5 only for the Community
        /// edition.
        /// </summary>
        private double _iconOpacity = 1;
        public double IconOpacity
        {
            get => _iconOpacity;
            set
            {
                _iconOpacity = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IconOpacity)));
            }
        }

        /// <summary>
        /// These three visibilities start Collapsed, and CustomizeByEdition only ever sets them to
        /// Visible, never back to Collapsed.
        /// </summary>
        private Visibility _communityUpdateAvailable = Visibility.Collapsed;
        public Visibility CommunityUpdateAvailable
        {
            get => _communityUpdateAvailable;
            set
            {
                _communityUpdateAvailable = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CommunityUpdateAvailable)));
            }
        }

        private Visibility _enterpriseUpdateAvailable = Visibility.Collapsed;
        public Visibility EnterpriseUpdateAvailable
        {
            get => _enterpriseUpdateAvailable;
            set
            {
                _enterpriseUpdateAvailable = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(EnterpriseUpdateAvailable)));
            }
        }

        private Visibility _enterpriseOnly = Visibility.Collapsed;
        public Visibility EnterpriseOnly
        {
            get => _enterpriseOnly;
            set
            {
                _enterpriseOnly = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(EnterpriseOnly)));
            }
        }

        private bool _rCTServer;
        /// <summary>
        /// True when the server URL provider returns a non-blank URI; GetReleaseVersions checks for
        /// a server update only when this is set.
        /// </summary>
        public bool RCTServer
        {
            get => _rCTServer;
            set
            {
                _rCTServer = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(RCTServer)));
            }
        }

        public enum Edition
        {
            Community,
            Enterprise,
            Trial
        }

        /// <summary>
        /// Its member names are written into RemoteServer as text by TestRemoteServer, so the view
        /// shows "None", "Connected" or "Error".
        /// </summary>
        public enum RemoteServerStatus
        {
            None,
            Connected,
            Error
        }

        /// <summary>
        /// Stores the same version string in both the display and the plain property;
        /// GetReleaseVersions later parses the plain one for comparison.
        /// </summary>
        private void GetInstalledDesktopVersion()
        {
            try
            {
                CurrentDesktopVersionDisplay = _versionProvider.Version.ToString();
                CurrentDesktopVersion = CurrentDesktopVersionDisplay;
            }
            catch(Exception ex)
            {
                ErrorMessages.Add(ex.Message);
            }
        }

        /// <summary>
        /// Sets RemoteServer on every path, so it replaces any error text GetInstalledServerVersion
        /// put there, since GatherInfo runs this step last.
        /// </summary>
        private async Task TestRemoteServer()
        {
            string remoteServerUri = "";
            try
            {
                // A failure to read the URI is shown directly as the RemoteServer text and ends
                // the test, without adding to ErrorMessages.
                remoteServerUri = _obvilixServerUrlProvider.GetServerUri();
            }
            catch (Exception ex)
            {
                RemoteServer = ex.Message;
                return;
            }

            // An empty or null URI means no remote server is set up, giving the None status
            // without creating a client.
            if (!string.IsNullOrEmpty(remoteServerUri))
			{
                IObvilixClient client = _clientFactory.CreateClient();
				try
				{
					// Any exception from the test call marks the server as Error and keeps the
					// message in ErrorMessages; success marks it Connected.
					await client.Test();
					RemoteServer = RemoteServerStatus.Connected.ToString();
				}
				catch (Exception ex)
				{
					ErrorMessages.Add(ex.Message);
					RemoteServer = RemoteServerStatus.Error.ToString();
				}
			}
            else
            {
                RemoteServer = RemoteServerStatus.None.ToString();
            }
        }

        /// <summary>
        /// Sets license fields and the server version, and decides RCTServer. An error in the
        /// license lookup is swallowed by the inner catch, so the server version is still fetched.
        /// An error anywhere else ends the method and writes "Error: " plus the message into
        /// RemoteServer.
        /// </summary>
        private async Task GetInstalledServerVersion()
        {

            try
            {
                // Default shown when no non-Community license supplies an organization name.
                LicenseOrg = "Community";
                IObvilixClient client = _clientFactory.CreateClient();
                try
                {
                    var licenseStatus = await client.GetLicenseStatus();
                    // Items are applied in order and later ones overwrite earlier ones. For
                    // example, a Valid Enterprise item sets Enterprise and its expiry date, but a
                    // following item with DeviceCount -1 switches CurrentEdition to Trial while
                    // Enterprise stays true.
                    foreach (var licenseStatusItem in licenseStatus)
                    {
                        // Only Valid or Trial status items set the edition and expiration; other
                        // statuses still take part in the DeviceCount and organization checks
                        // below.
                        if (licenseStatusItem.Status == ObvilixLicenseFileStatus.Valid || licenseStatusItem.Status == ObvilixLicenseFileStatus.Trial)
                        {
                            if (licenseStatusItem.LicenseType == LicenseType.Enterprise)
                            {
                                CurrentEdition = Edition.Enterprise;
                                Enterprise = true;
                            }
                            else if (licenseStatusItem.LicenseType == LicenseType.Community)
                            {
                                CurrentEdition = Edition.Community;
                                Enterprise = false;
                            }
                            LicenseExpiration = licenseStatusItem.ExpirationDate.Date;
                        }

                        // A device count of -1 marks Trial regardless of the item's status or
                        // license type.
                        if (licenseStatusItem.DeviceCount == -1)
                        {
                            CurrentEdition = Edition.Trial;
                        }

                        // For any non-Community license type the organization of the last license
                        // in the item's list wins; an empty list leaves LicenseOrg unchanged.
                        if (licenseStatusItem.LicenseType != LicenseType.Community)
                        {
                            foreach (var license in licenseStatusItem.Licenses)
                            {
                                LicenseOrg = license.Data.Organization;
                            }
                        }
                    }
                }
                catch(Exception)
                {

                }

                ServerInformation si = await client.GetServerInformation();
                CurrentServerVersionDisplay = si.Version.ToString();
                CurrentServerVersion = CurrentServerVersionDisplay;

                // A blank or whitespace URI gives false; anything else gives true, without
                // checking whether the server answers.
                if (string.IsNullOrWhiteSpace(_obvilixServerUrlProvider.GetServerUri()))
                {
                    RCTServer = false;
                }
                else
                {
                    RCTServer = true;
                }
            }
            catch (Exception ex)
            {
                RemoteServer = "Error: " + ex.Message;
            }
        }

        /// <summary>
        /// Downloads the release list as JSON and sets NewDesktopVersion and NewServerVersion by
        /// comparing parsed Version values. Any failure, including a bad HTTP status, invalid JSON
        /// or a filter that matches nothing, so that index 0 throws, is added to ErrorMessages. In
        /// that case the flags keep their earlier values.
        /// </summary>
        private async Task GetReleaseVersions()
        {
            try
            {
                string result;
                using (var httpClient = new HttpClient())
                using (var response = await httpClient.GetAsync("https://releases.vendor.example"))
                {
                    // Throws on a non-success status so the catch records it instead of trying to
                    // parse an error page as JSON.
                    response.EnsureSuccessStatusCode();

                    result = await response.Content.ReadAsStringAsync();
                }
                var localReleases = JsonConvert.DeserializeObject<List<Releases>>(result);

                // Keeps entries of type "3" for the console extension; only the first match is
                // compared, so the feed's order decides which release counts as current.
                var consoleExtensionProduction = localReleases.Where(x => x.type == "3").Where(x => x.applicationName == "Obvilix RCT").ToList();
                Version remoteVersion = new Version("0.0.0.0");
                Version localVersion = new Version("0.0.0.0");
                
                Version.TryParse(consoleExtensionProduction[0].version, out remoteVersion);
                Version.TryParse(CurrentDesktopVersion, out localVersion);

                if (remoteVersion > localVersion)
                {
                    NewDesktopVersion = true;
                }
                else
                {
                    NewDesktopVersion = false;
                }

                // RCTServer must already be set by GetInstalledServerVersion, which GatherInfo
                // awaits first; without a server the server flag is forced to false.
                if (RCTServer)
                {
                    // Unlike the desktop filter, this one does not check the type field, so the
                    // first entry with this name of any type is used.
                    var rctServerProduction = localReleases.Where(x => x.applicationName == "Obvilix RCT Server").ToList();
                    var serverRemoteVersion = new Version("0.0.0.0");
                    var serverLocalVersion = new Version("0.0.0.0");

                    Version.TryParse(rctServerProduction[0].version, out serverRemoteVersion);
                    Version.TryParse(CurrentServerVersion, out serverLocalVersion);

                    if (serverRemoteVersion > serverLocalVersion)
                    {
                        NewServerVersion = true;
                    }
                    else
                    {
                        NewServerVersion = false;
                    }
                }
                else
                {
                    NewServerVersion = false;
                }
            }
            catch (Exception ex)
            {
                ErrorMessages.Add(ex.Message);
            }
        }

        /// <summary>
        /// Must run after the license and release steps, because it reads CurrentEdition and both
        /// update flags. Community dims icons and shows Enterprise-only elements. Trial and
        /// Enterprise hide them and use the Enterprise update banner. Community and an unknown
        /// edition use the Community update banner.
        /// </summary>
        private void CustomizeByEdition()
        {
            if (CurrentEdition == Edition.Community)
            {
                EnterpriseOnly = Visibility.Visible;
                IconOpacity = 0.5;
                WelcomeText1 = "Your trial of Right Click Tools Enterprise edition has expired. You have been downgraded to the Community edition which includes a limited set of free features and tools.";
                WelcomeText2 = "To learn more about what Enterprise is all about, contact us for a walkthrough with one of our product specialists.";
                WelcomeButtonContent = "Schedule Overview";
                WelcomeCommandUrl = "https://www.vendor.example/feature-overview?utm_source=node&utm_medium=demo&utm_campaign=demo";

                if (NewDesktopVersion || NewServerVersion)
                {
                    CommunityUpdateAvailable = Visibility.Visible;
                }
            }
            else if (CurrentEdition == Edition.Trial)
            {
                EnterpriseOnly = Visibility.Collapsed;
                WelcomeText1 = "Your trial includes access to the entire feature set of 80+ tools included in the Right Click Tools Enterprise edition. After your trial period has expired, you will be downgraded to the Community edition which includes a limited set of free features and tools.";
                WelcomeText2 = "If you haven't seen what Right Click Tools can do, we recommend scheduling a quick overview with a product specialist. It only takes 30 minutes, and with help you can get the most out of your trial.";
                WelcomeButtonContent = "Schedule Overview";
                WelcomeCommandUrl = "https://www.vendor.example/feature-overview?utm_source=node&utm_medium=demo&utm_campaign=demo";

                if (NewDesktopVersion || NewServerVersion)
                {
                    EnterpriseUpdateAvailable = Visibility.Visible;
                }
            }
            else if (CurrentEdition == Edition.Enterprise)
            {
                EnterpriseOnly = Visibility.Collapsed;
                WelcomeText1 = "You currently have access to our entire feature set of 80+ tools included in the Right Click Tools Enterprise Edition.";
                WelcomeText2 = "We're here to help you get the most out of our tools. If you have questions or feedback at any time, please contact our Customer Success Team";
                WelcomeButtonContent = "Contact Support";
                WelcomeCommandUrl = "https://www.vendor.example/support?utm_source=node&utm_medium=support&utm_campaign=support";

                if (NewDesktopVersion || NewServerVersion)
                {
                    EnterpriseUpdateAvailable = Visibility.Visible;
                }
            }
            else
            {
                WelcomeButtonContent = "Contact Support";
                WelcomeCommandUrl = "https://www.vendor.example/support?utm_source=node&utm_medium=support&utm_campaign=support";
                if (NewDesktopVersion || NewServerVersion)
                {
                    CommunityUpdateAvailable = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Order of steps: desktop version, then license and server version, then the release
        /// comparison that needs both and RCTServer, then customization that needs the edition and
        /// update flags, and the connection test last. Being async void, any exception escaping
        /// here would not reach the caller, but each step catches its own errors.
        /// </summary>
        public async void GatherInfo()
        {
            GetInstalledDesktopVersion();
            await GetInstalledServerVersion();

            await GetReleaseVersions();
            CustomizeByEdition();

            await TestRemoteServer();
        }

        /// <summary>
        /// Shape of one entry in the release feed, filled by JsonConvert; this class reads only
        /// type, applicationName and version.
        /// </summary>
        public class Releases
        {
            public string id { get; set; }
            public string application { get; set; }
            public string applicationName { get; set; }
            public string version { get; set; }
            public string changeLog { get; set; }
            public string downloadUrl { get; set; }
            public string fileName { get; set; }
            public string type { get; set; }
            public string uploadDate { get; set; }
        }
    }
}
