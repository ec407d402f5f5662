/*
 * Backs a console node's landing page with bindable state: license edition and organization,
 * installed and published versions, update flags, welcome text and link targets. When the view
 * model is built it starts a fire-and-forget sequence that reads the local assembly version, asks
 * the server client for license and version data, downloads the public release list, derives
 * edition-specific UI text and visibility, and finally probes server connectivity. Later steps
 * read flags the earlier ones wrote, so that order must be kept. The command handlers open web
 * pages or launch the configure plugin, and each one reports a failure in a message box instead of
 * throwing.
 */
using Newtonsoft.Json;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin.Configure;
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
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Services;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.RightClickToolsNode
{
    /// <summary>
    /// Every property setter raises PropertyChanged, even when the value is unchanged, so bindings
    /// refresh as the asynchronous gathering fills values in after construction.
    /// </summary>
    public class RightClickToolsRootViewModel : INotifyPropertyChanged
    {

        /// <summary>
        /// Used only to launch the configure plugin from its command.
        /// </summary>
        private readonly IPluginExecutor _pluginExecutor;
        /// <summary>
        /// A new client is created for each server step; this class does not share or dispose
        /// clients.
        /// </summary>
        private readonly IObvilixClientFactory _clientFactory;
        /// <summary>
        /// Supplies the server URI; a blank value means no server is configured. That decides the
        /// connectivity status and whether server updates are checked.
        /// </summary>
        private readonly IObvilixServerUrlProvider _clientSettings;
        private readonly ILicenseService _licenseService;

        public RightClickToolsRootViewModel(IPluginExecutor pluginExecutor, IObvilixClientFactory clientFactory, IObvilixServerUrlProvider clientSettings, ILicenseService licenseService)
        {
            _pluginExecutor = pluginExecutor;
            _clientFactory = clientFactory;
            _clientSettings = clientSettings;
            _licenseService = licenseService;
            // GatherInfo is async void, so the constructor returns at its first incomplete await.
            // The command properties below are assigned before most data arrives, and exceptions
            // that escape GatherInfo cannot be observed by the caller.
            GatherInfo();
            WelcomeCommand = new Command(clickWelcomeCommand, true);
            ConfigureObvilix = new Command(configureObvilix, true);
            ContactSupport = new Command(contactSupport, true);
            ViewDocs = new Command(viewDocs, true);
            GoToPortal = new Command(goToPortal, true);
            OpenForum = new Command(openForum, true);
            ViewHelpVids = new Command(viewHelpVids, true);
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
        /// Starts the configure plugin with no input parameters; any exception from the executor
        /// becomes a message box.
        /// </summary>
        private void configureObvilix()
        {
            try
            {
                _pluginExecutor.Start<ConfigurePlugin>((InputParameters)null);
            }
            catch (Exception e)
            {
                MessageBox.Show($"Unable to launch Configure Obvilix utility. {e.Message}");
            }
        }

        /// <summary>
        /// All link commands follow the same pattern: shell-open a fixed address and turn any
        /// exception into a message box, so a failing browser launch never escapes the command.
        /// </summary>
        private void contactSupport()
        {
            try
            {
                Process.Start("https://www.ralrilor.com/support?utm_source=node&utm_medium=support&utm_campaign=support");
            }
            catch (Exception e)
            {
                MessageBox.Show($"Unable to launch support website. {e.Message}");
            }
        }

        private void viewDocs()
        {
            try
            {
                Process.Start("https://docs.ralrilor.com/index.html?utm_source=node&utm_medium=node&utm_campaign=node");
            }
            catch (Exception e)
            {
                MessageBox.Show($"Unable to launch documentation website. {e.Message}");
            }
        }

        private void goToPortal()
        {
            try
            {
                Process.Start("https://portal.ralrilor.com/");
            }
            catch (Exception e)
            {
                MessageBox.Show($"Unable to launch Enterprise Portal website. {e.Message}");
            }
        }

        private void openForum()
        {
            try
            {
                Process.Start("https://discourse.ralrilor.com/?utm_source=node&utm_medium=discourse&utm_campaign=discourse");
            }
            catch (Exception e)
            {
                MessageBox.Show($"Unable to launch forum website. {e.Message}");
            }
        }

        private void viewHelpVids()
        {
            try
            {
                Process.Start("https://www.youtube.com/channel/EXAMPLE-CHANNEL-ID");
            }
            catch (Exception e)
            {
                MessageBox.Show($"Unable to launch forum website. {e.Message}");
            }
        }

        private string _licenseOrg;

        /// <summary>
        /// Edition drives CustomizeByEdition; Trial is chosen by device count rather than by
        /// license type.
        /// </summary>
        public enum Edition
        {
            Community,
            Enterprise,
            Trial
        }

        /// <summary>
        /// Collects exception messages from the desktop-version read and the release check. Nothing
        /// in this class displays or clears them, and the list grows across calls.
        /// </summary>
        public List<string> ErrorMessages = new List<string>();

        /// <summary>
        /// Opens whatever address CustomizeByEdition last placed in WelcomeCommandUrl. If no
        /// edition branch has run yet, that value may still be null and the launch fails into the
        /// message box.
        /// </summary>
        private void clickWelcomeCommand()
        {
            try
            {
                Process.Start(WelcomeCommandUrl);
            }
            catch (Exception e)
            {
                MessageBox.Show($"Unable to launch website. {e.Message}");
            }
        }

        public string LicenseOrg
        {
            get => _licenseOrg;
            set
            {
                _licenseOrg = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(LicenseOrg)));
            }
        }

        string _remoteServer;

        /// <summary>
        /// Holds either a RemoteServerStatus name ("Connected" or "None") or free-form error text
        /// from the server steps, so it cannot be parsed back into the enum reliably.
        /// </summary>
        public string RemoteServer
        {
            get => _remoteServer;
            set
            {
                _remoteServer = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(RemoteServer)));
            }
        }

        /// <summary>
        /// Only used through ToString to produce the text stored in RemoteServer.
        /// </summary>
        public enum RemoteServerStatus
        {
            None,
            Connected,
            Error
        }

        string _welcomeText1;

        public string WelcomeText1
        {
            get => _welcomeText1;
            set
            {
                _welcomeText1 = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(WelcomeText1)));
            }
        }

        string _welcomeText2;

        public string WelcomeText2
        {
            get => _welcomeText2;
            set
            {
                _welcomeText2 = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(WelcomeText2)));
            }
        }

        string _welcomeButtonContent;

        public string WelcomeButtonContent
        {
            get => _welcomeButtonContent;
            set
            {
                _welcomeButtonContent = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(WelcomeButtonContent)));
            }
        }

        string _welcomeCommandUrl;

        /// <summary>
        /// Set only by CustomizeByEdition and read by clickWelcomeCommand.
        /// </summary>
        public string WelcomeCommandUrl
        {
            get => _welcomeCommandUrl;
            set
            {
                _welcomeCommandUrl = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(WelcomeCommandUrl)));
            }
        }

        string _currentDesktopVersion;

        /// <summary>
        /// Takes precedence over CurrentDesktopVersionDisplay in the release comparison whenever it
        /// is not null.
        /// </summary>
        public string CurrentDesktopVersion
        {
            get => _currentDesktopVersion;
            set
            {
                _currentDesktopVersion = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CurrentDesktopVersion)));
            }
        }

        string _currentDesktopVersionDisplay;

        public string CurrentDesktopVersionDisplay
        {
            get => _currentDesktopVersionDisplay;
            set
            {
                _currentDesktopVersionDisplay = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CurrentDesktopVersionDisplay)));
            }
        }

        /// <summary>
        /// A null value means no matching license entry was found, which selects the default branch
        /// in CustomizeByEdition.
        /// </summary>
        public Edition? _currentEdition;

        public Edition? CurrentEdition
        {
            get => _currentEdition;
            set
            {
                _currentEdition = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CurrentEdition)));
            }
        }

        string _currentServerVersion;

        /// <summary>
        /// Takes precedence over CurrentServerVersionDisplay in the server release comparison
        /// whenever it is not null.
        /// </summary>
        public string CurrentServerVersion
        {
            get => _currentServerVersion;
            set
            {
                _currentServerVersion = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CurrentServerVersion)));
            }
        }

        string _currentServerVersionDisplay;

        public string CurrentServerVersionDisplay
        {
            get => _currentServerVersionDisplay;
            set
            {
                _currentServerVersionDisplay = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CurrentServerVersionDisplay)));
            }
        }

        bool _enterprise;

        public bool Enterprise
        {
            get => _enterprise;
            set
            {
                _enterprise = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Enterprise)));
            }
        }

        DateTime? _licenseExpiration;

        public DateTime? LicenseExpiration
        {
            get => _licenseExpiration;
            set
            {
                _licenseExpiration = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(LicenseExpiration)));
            }
        }

        bool _newDesktopVersion;

        public bool NewDesktopVersion
        {
            get => _newDesktopVersion;
            set
            {
                _newDesktopVersion = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(NewDesktopVersion)));
            }
        }

        bool _newServerVersion;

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
        /// Starts fully opaque; only the Community branch dims it to 0.5.
        /// </summary>
        double _iconOpacity = 1;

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
        /// These visibilities start Collapsed and CustomizeByEdition only ever sets them to
        /// Visible, never back to Collapsed.
        /// </summary>
        Visibility _communityUpdateAvailable = Visibility.Collapsed;

        public Visibility CommunityUpdateAvailable
        {
            get => _communityUpdateAvailable;
            set
            {
                _communityUpdateAvailable = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CommunityUpdateAvailable)));
            }
        }

        Visibility _enterpriseUpdateAvailable = Visibility.Collapsed;

        public Visibility EnterpriseUpdateAvailable
        {
            get => _enterpriseUpdateAvailable;
            set
            {
                _enterpriseUpdateAvailable = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(EnterpriseUpdateAvailable)));
            }
        }

        Visibility _enterpriseOnly = Visibility.Collapsed;

        public Visibility EnterpriseOnly
        {
            get => _enterpriseOnly;
            set
            {
                _enterpriseOnly = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(EnterpriseOnly)));
            }
        }

        /// <summary>
        /// True only after server information was fetched and the configured URI is non-blank; it
        /// gates the server release check.
        /// </summary>
        bool _rCTServer;

        public bool RCTServer
        {
            get => _rCTServer;
            set
            {
                _rCTServer = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(RCTServer)));
            }
        }

        private void GetInstalledDesktopVersion()
        {
            try
            {
                CurrentDesktopVersionDisplay = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
            catch (Exception e)
            {
                ErrorMessages.Add(e.Message);
            }
        }

        /// <summary>
        /// Last step of GatherInfo. It only overwrites RemoteServer on success or when no URI is
        /// set, so a failed test keeps any error text an earlier step wrote.
        /// </summary>
        private async Task TestRemoteServer()
        {
            var serverAddress = "";
            
            try
            {
                // A throwing URI provider ends the probe with its message shown as the status.
                serverAddress = _clientSettings.GetServerUri();
            }
            catch (Exception e)
            {
                RemoteServer = e.Message;
                return;
            }

            if (!string.IsNullOrEmpty(serverAddress))
            {
                var client = _clientFactory.CreateClient();
                try
                {
                    // Any exception from the test is swallowed, leaving RemoteServer as it was
                    // before this method.
                    await client.Test();
                    RemoteServer = RemoteServerStatus.Connected.ToString();
                }
                catch
                {
                    // ignored
                }
            }
            else
            {
                // An empty or null URI skips the network call entirely.
                RemoteServer = RemoteServerStatus.None.ToString();
            }
        }

        /// <summary>
        /// Fills the edition, license, organization and server-version properties from one client.
        /// Failures while reading license status are swallowed separately, so the
        /// server-information call still runs; any other failure replaces RemoteServer with an
        /// "Error: …" message.
        /// </summary>
        private async Task GetInstalledServerVersion()
        {
            try
            {
                // Default organization label, kept when no non-Community entry supplies one.
                LicenseOrg = "Community";
                var client = _clientFactory.CreateClient();

                try
                {
                    // Entries are processed in order and later ones overwrite earlier ones. For
                    // example, an Ok Enterprise entry followed by an Ok Community entry leaves
                    // CurrentEdition as Community and Enterprise as false.
                    foreach (var licenseType in await client.GetLicenseStatus())
                    {
                        // Only Ok or GracePeriod entries set the edition and expiration. License
                        // types other than Enterprise or Community change nothing here.
                        if ((licenseType.Status == ObvilixLicenseFileStatus.Ok || licenseType.Status == ObvilixLicenseFileStatus.GracePeriod))
                        {
                            if (licenseType.LicenseType == LicenseType.Enterprise)
                            {
                                CurrentEdition = Edition.Enterprise;
                                Enterprise = true;
                                LicenseExpiration = licenseType.ExpirationDate;
                            } else if (licenseType.LicenseType == LicenseType.Community)
                            {
                                CurrentEdition = Edition.Community;
                                Enterprise = false;
                                LicenseExpiration = licenseType.ExpirationDate;
                            }
                        }

                        // A device count of -1 marks a trial whatever the entry's status, and it
                        // overrides an edition set just above for the same entry.
                        if (licenseType.DeviceCount == -1)
                        {
                            CurrentEdition = Edition.Trial;
                        }

                        // For each non-Community entry, the organization comes from the last
                        // manifest in its Licenses collection.
                        if (licenseType.LicenseType != LicenseType.Community)
                        {
                            foreach (var obvilixLicenseManifest in licenseType.Licenses)
                            {
                                LicenseOrg = obvilixLicenseManifest.Data.Organization;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }

                // Reached even when license reading failed; an exception here skips the RCTServer
                // assignment, leaving it false.
                var serverInformation = await client.GetServerInformation();
                CurrentServerVersionDisplay = serverInformation.Version.ToString();

                // The URI is read again here; a throw from this call also lands in the outer
                // catch.
                if (String.IsNullOrWhiteSpace(_clientSettings.GetServerUri()))
                {
                    RCTServer = false;
                } else
                {
                    RCTServer = true;
                }

                
            }
            catch (Exception e)
            {
                RemoteServer = $"Error: {e.Message}";
            }
        }

        /// <summary>
        /// Property names are lower-case so Json.NET maps them directly onto the release feed's
        /// fields; all values, including type and version, stay as strings.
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

        /// <summary>
        /// Requires GetInstalledServerVersion to have run first because it reads RCTServer and the
        /// server version display. Any failure, including a non-success HTTP status, bad JSON or no
        /// matching release, adds a message to ErrorMessages and leaves both update flags at their
        /// previous values.
        /// </summary>
        private async Task GetReleaseVersions()
        {
            try
            {
                string responseBody;
                // The HttpClient is disposed once the body is read, and deserialization happens
                // outside the using block.
                using (var httpClient = new HttpClient())
                {
                    var response = await httpClient.GetAsync("https://releases.ralrilor.com");
                    // Throws HttpRequestException on a non-2xx status, which the catch below
                    // records.
                    response.EnsureSuccessStatusCode();

                    responseBody = await response.Content.ReadAsStringAsync();
                }

                var releases = JsonConvert.DeserializeObject<List<Releases>>(responseBody);


                // Keeps the entries whose type is "3" and whose application name matches the
                // desktop product, then takes the first one in feed order. An empty result makes
                // release[0] throw, which is caught.
                var release = releases.Where(x => x.type == "3").Where(x => x.applicationName == "Obvilix RCT").ToList();
                Version releaseVersion = new Version("0.0.0.0");
                Version currentVersion = new Version("0.0.0.0");

                Version.TryParse(release[0].version, out releaseVersion);
                // The raw CurrentDesktopVersion is preferred when it is set, and the assembly
                // display string is used otherwise.
                Version.TryParse(CurrentDesktopVersion ?? CurrentDesktopVersionDisplay, out currentVersion);

                if (releaseVersion > currentVersion)
                {
                    NewDesktopVersion = true;
                }
                else
                {
                    NewDesktopVersion = false;
                }

                if (RCTServer)
                {
                    // The server filter matches on application name only, with no type filter, and
                    // uses the first match in feed order.
                    var server = releases.Where(x => x.applicationName == "Obvilix RCT Server").ToList();
                    Version serverVersion = new Version("0.0.0.0");
                    Version currentServerVersion = new Version("0.0.0.0");

                    Version.TryParse(server[0].version, out serverVersion);
                    Version.TryParse(CurrentServerVersion ?? CurrentServerVersionDisplay, out currentServerVersion);

                    if (serverVersion > currentServerVersion)
                    {
                        NewServerVersion = true;
                    }
                    else
                    {
                        NewServerVersion = false;
                    }
                } else
                {
                    // With no configured server, a server update is never reported.
                    NewServerVersion = false;
                }

                
            }
            catch (Exception e)
            {
                ErrorMessages.Add(e.Message);
            }


        }

        /// <summary>
        /// Must run after GetReleaseVersions, because the update banners depend on
        /// NewDesktopVersion and NewServerVersion being settled.
        /// </summary>
        private void CustomizeByEdition()
        {
            switch (CurrentEdition)
            {
                // Community shows the enterprise-only overlay and dims the icon, and it uses the
                // community update banner.
                case Edition.Community:
                    EnterpriseOnly = Visibility.Visible;
                    IconOpacity = 0.5;
                    WelcomeText1 =
                        $"Your trial of Right Click Tools Enterprise edition has expired. You have been downgraded to the Community edition which includes a limited set of free features and tools.";
                    WelcomeText2 =
                        $"To learn more about what Enterprise is all about, contact us for a walkthrough with one of our product specialists.";
                    WelcomeButtonContent = "Schedule Overview";
                    WelcomeCommandUrl = "https://www.ralrilor.com/feature-overview?utm_source=node&utm_medium=demo&utm_campaign=demo";

                    // A pending update on either the desktop or the server side shows the banner.
                    if (NewDesktopVersion || NewServerVersion)
                    {
                        CommunityUpdateAvailable = Visibility.Visible; 
                    }
                    break;
                // Trial and Enterprise both hide the enterprise-only overlay and use the
                // enterprise update banner. They differ only in their texts and welcome link.
                case Edition.Trial:
                    EnterpriseOnly = Visibility.Collapsed;
                    WelcomeText1 =
                        $"Your trial includes access to the entire feature set of 80+ tools included in the Right Click Tools Enterprise edition. After your trial period has expired, you will be downgraded to the Community edition which includes a limited set of free features and tools.";
                    WelcomeText2 =
                        $"If you haven't seen what Right Click Tools can do, we recommend scheduling a quick overview with a product specialist. It only takes 30 minutes, and with help you can get the most out of your trial.";
                    WelcomeButtonContent = "Schedule Overview";
                    WelcomeCommandUrl = "https://www.ralrilor.com/feature-overview?utm_source=node&utm_medium=demo&utm_campaign=demo";

                    if (NewDesktopVersion || NewServerVersion)
                    {
                        EnterpriseUpdateAvailable = Visibility.Visible;
                    }
                    break;
                case Edition.Enterprise:
                    EnterpriseOnly = Visibility.Collapsed;
                    WelcomeText1 =
                        $"You currently have access to our entire feature set of 80+ tools included in the Right Click Tools Enterprise Edition.";
                    WelcomeText2 =
                        $"We're here to help you get the most out of our tools. If you have questions or feedback at any time, please contact our Customer Success Team";
                    WelcomeButtonContent = "Contact Support";
                    WelcomeCommandUrl =
                        "https://www.ralrilor.com/support?utm_source=node&utm_medium=support&utm_campaign=support";

                    if (NewDesktopVersion || NewServerVersion)
                    {
                        EnterpriseUpdateAvailable = Visibility.Visible;
                    }

                    break;

                // Reached when CurrentEdition is null. Only the button and link are set; the
                // welcome texts and the enterprise-only overlay keep whatever they held before.
                default:
                    WelcomeButtonContent = "Contact Support";
                    WelcomeCommandUrl = "https://www.ralrilor.com/support?utm_source=node&utm_medium=support&utm_campaign=support";

                    if (NewDesktopVersion || NewServerVersion)
                    {
                        CommunityUpdateAvailable = Visibility.Visible;
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs the fixed pipeline: local version, then server license and version, then release
        /// comparison, then UI customization, then the connectivity probe. Each awaited step
        /// handles its own exceptions, so later steps still run after an earlier one fails.
        /// </summary>
        public async void GatherInfo()
        {
            // Synchronous, so the desktop version is set before the constructor continues.
            GetInstalledDesktopVersion();
            await GetInstalledServerVersion();
            // Needs RCTServer and the version display strings from the two previous steps.
            await GetReleaseVersions();
            // Reads CurrentEdition and the update flags, so moving it earlier would show defaults
            // instead of gathered data.
            CustomizeByEdition();
            // Runs last, so on success its status replaces any error text the server-version step
            // stored in RemoteServer.
            await TestRemoteServer();
        }
    }
}
