/*
 * Wraps a TwoGridResultsWindow behind the ITwoGridResultsView interface, so callers set labels,
 * site details and results without touching the window. Every property reads or writes the view
 * model held by the window, so that view model must exist before any of them is used. Show first
 * asks the license service whether an Enterprise license is present, stores the answer on the view
 * model, and then displays the window. The window's Closed event is re-raised as this view's
 * Closed event.
 */
using Obvilix.Core.Licensing.DataStructures;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults
{
    internal class TwoGridResultsView : ITwoGridResultsView
    {
        private readonly ILicenseService _licenseService;
        /// <summary>
        /// Created once in the constructor and never replaced; the view's state lives in its view
        /// model.
        /// </summary>
        private readonly TwoGridResultsWindow _window;

        public TwoGridResultsView(ILicenseService licenseService)
        {
            _licenseService = licenseService;
            _window = new TwoGridResultsWindow();
            // Subscribed here so Closed is relayed for as long as the window exists.
            _window.Closed += Window_Closed;
        }

        public IList<ConfigMgrObject> ConfigMgrObjects
        {
            get
            {
                return ViewModel.ConfigMgrObjects;
            }
            set
            {
                ViewModel.ConfigMgrObjects = value;
            }
        }

        public bool Enterprise
        {
            get
            {
                return ViewModel.Enterprise;
            }
            // Only Show sets this, from the result of the license check.
            private set
            {
                ViewModel.Enterprise = value;
            }
        }

        public string MiddleLabel
        {
            get
            {
                return ViewModel.MiddleLabel;
            }
            set
            {
                ViewModel.MiddleLabel = value;
            }
        }

        public string SiteCode
        {
            get
            {
                return ViewModel.SiteCode;
            }
            set
            {
                ViewModel.SiteCode = value;
            }
        }

        /// <summary>
        /// Exposed as SmsProvider but stored in the view model's SiteServer property.
        /// </summary>
        public string SmsProvider
        {
            get
            {
                return ViewModel.SiteServer;
            }
            set
            {
                ViewModel.SiteServer = value;
            }
        }

        public string Title
        {
            get
            {
                return ViewModel.Title;
            }
            set
            {
                ViewModel.Title = value;
            }
        }

        public string TopLabel
        {
            get
            {
                return ViewModel.TopLabel;
            }
            set
            {
                ViewModel.TopLabel = value;
            }
        }

        public string PreLinkBannerText
        {
            get
            {
                return ViewModel.PreLinkBannerText;
            }
            set
            {
                ViewModel.PreLinkBannerText = value;
            }
        }

        public string UpgradeToEnterpriseUrl
        {
            get
            {
                return ViewModel.UpgradeToEnterpriseUrl;
            }
            set
            {
                ViewModel.UpgradeToEnterpriseUrl = value;
            }
        }

        public event EventHandler Closed;

        /// <summary>
        /// Internal so the owner can attach a view model; every property above reads through this.
        /// </summary>
        internal ITwoGridResultsViewModel ViewModel
        {
            get => _window.ViewModel;
            set => _window.ViewModel = value;
        }

        public void Close()
        {
            if (_window != null)
            {
                _window.Close();
            }
        }

        /// <summary>
        /// Delegates to the view model's parameterless RunAction overload.
        /// </summary>
        public void RerunAction()
        {
            ViewModel.RunAction();
        }

        public void RunAction(string plugin, string action, List<Dictionary<string, object>> parameters)
        {
            ViewModel.RunAction(plugin, action, parameters);
        }

        public async Task Show()
        {
            // The license check completes before the window appears, so bindings on Enterprise
            // already hold their value when the window is first shown.
            Enterprise = await _licenseService.IsLicensed(LicenseType.Enterprise);

            _window.Show();
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            // Sends this view, not the window, as the sender, so subscribers see the interface
            // object.
            Closed?.Invoke(this, e);
        }
    }
}
