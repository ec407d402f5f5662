/*
 * Base view model for the plugin windows. It holds the plugin client, the clipboard service and a
 * logger, and exposes the licence banner state, the loaded agent and an info message that the view
 * binds to. Subclasses implement InitializeAsync and can call GetPmAgentAsync to load the agent
 * for ComputerName. On failure, that method puts the error into the info message instead of
 * throwing. The Close command raises CloseRequested, and the hosting window closes itself in
 * response.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Extensions.Logging;
using Obvilix.PrivilegeManager.ConsoleExtension.Services;
using Obvilix.PrivilegeManager.Dto;
using Obvilix.Windows.Input;

namespace Obvilix.PrivilegeManager.ConsoleExtension.Plugins
{
    public abstract class PrivilegeManagerPluginViewModel : INotifyPropertyChanged, IPrivilegeManagerPluginViewModel
    {
        #region Protected Fields

        protected readonly IPrivilegeManagerPluginClient _client;
        protected readonly IClipboardService _clipboard;
        protected readonly ILogger<PrivilegeManagerPluginViewModel> _logger;

        #endregion Protected Fields

        #region Constructors

        protected PrivilegeManagerPluginViewModel(IPrivilegeManagerPluginClient client,
            IClipboardService clipboard,
            ILogger<PrivilegeManagerPluginViewModel> logger,
            string computerName,
            bool isPmLicensed)
        {
            _client = client;
            _clipboard = clipboard;
            _logger = logger;
            _computerName = computerName;
            IsPmLicensed = isPmLicensed;

            // Setup default commands.
            Close = new Command(CloseCommand, true);
        }

        #endregion Constructors

        #region Protected Methods

        /// <summary>
        /// Sets all three info properties first and then raises a change for each one, because
        /// their protected auto-setters raise no notification themselves.
        /// </summary>
        protected virtual void SetInfoMessage(string title,
           string description)
        {
            InfoTitle = title;
            InfoDescription = description;
            InfoMessageVisible = true;

            InvokePropertyChanged(nameof(InfoTitle));
            InvokePropertyChanged(nameof(InfoDescription));
            InvokePropertyChanged(nameof(InfoMessageVisible));
        }

        #endregion Protected Methods

        #region public Properties

        public bool IsPmLicensed { get; set; }

        /// <summary>
        /// This property is derived and has no backing field, so it is true exactly when
        /// IsPmLicensed is false.
        /// </summary>
        public bool BannerVisible => !IsPmLicensed;

        public AgentDetail Agent { get; set; }
        
        #endregion

        #region Commands

        public event EventHandler CloseRequested;
        public ICommand Close { get; set; }

        /// <summary>
        /// If no handler is attached, nothing happens. RetrievePasswordWindow attaches its handler
        /// in Window_Loaded.
        /// </summary>
        private void CloseCommand()
        {
            CloseRequested?.Invoke(this, new EventArgs());
        }

        #endregion

        #region Protected Methods
        /// <summary>
        /// Exceptions from the client are logged and shown through SetInfoMessage rather than
        /// rethrown, so callers only see the returned flag. When the call throws, Agent is not
        /// assigned and keeps its earlier value.
        /// </summary>
        protected async Task<bool> GetPmAgentAsync()
        {

            try
            {
                Agent = await _client.GetPmAgentAsync(ComputerName);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, ex.Message);
                SetInfoMessage("Failed to get agent.", ex.Message);


            }

            // For example, if the client returns null, or throws before any agent was loaded, the
            // method returns false.
            return Agent != null;


        }

        #endregion

        #region Properties

        public string ComputerName
        {
            get => _computerName;
            // CallerMemberName supplies "ComputerName" as the name of the property that changed.
            set => SetProperty(ref _computerName, value);
        }

        public bool InfoMessageVisible
        {
            get;
            protected set;
        }

        public string InfoTitle
        {
            get;
            protected set;
        }

        public string InfoDescription
        {
            get;
            protected set;
        }

        public abstract Task InitializeAsync();

        #endregion Properties

        #region Protected Methods

        /// <summary>
        /// The value is assigned and the change is raised every time, even when the new value
        /// equals the old one.
        /// </summary>
        protected void SetProperty<T>(ref T property, 
            T value, 
            [CallerMemberName] string propertyName = null)
        {
            property = value;
            InvokePropertyChanged(propertyName);
        }

        protected void InvokePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion Protected Methods

        #region Private Fields

        private string _computerName;

        #endregion Private Fields

        #region INotifyPropertyChanged Events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion INotifyPropertyChanged Events
    }
}
