/*
 * Turns the whitelist chosen on the page into per-user WinINet proxy settings, and can check or
 * undo them. LoadModelData fills the shared view-model from saved data, LoadUI binds a page to
 * that same view-model, and SaveModelData copies its state back out. ApplyUserConfiguration,
 * IsUserConfigurationApplied and RollBackUserConfiguration each read the view-model when they are
 * called, so model data must be loaded before them. Rollback only clears the settings while
 * EnableWhiteList is still true. The machine-level Apply, IsApplied and RollBack do no work and
 * report success.
 */
using EvviBex.Models;
using EvviBex.Node.Base;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace EvviBex.Node.InternetBrowserWhitelist
{
    public class InternetBrowserWhitelistController : ConfiguratorControllerBase
    {
        /// <summary>
        /// The one view-model instance for this controller. It is filled by LoadModelData, bound to
        /// the page in LoadUI, and read by the apply, check and rollback methods.
        /// </summary>
        InternetBrowserWhitelistViewModel vm;

        private const string configuratorKey = @"SOFTWARE\Obvilix Software\Configurator";
        private const string urlAllowList = "UrlAllowList";

        public InternetBrowserWhitelistController()
        {
            // Assigned once here. Nothing else in the controller changes it.
            this.ModelType = Guid.Parse("46F9B48E-6A53-4177-9CE3-6D89D66C0F16");
            vm = new InternetBrowserWhitelistViewModel();
        }

        /// <summary>
        /// Nothing is done machine-wide. The whole effect is per-user, in ApplyUserConfiguration.
        /// </summary>
        public override bool Apply()
        {
            return true;
        }

        public override bool ApplyUserConfiguration()
        {
            Logger.Debug("ApplyUserConfiguration() - Start");

            // When the whitelist is disabled, the registry is left untouched, including settings
            // written by an earlier apply.
            if (vm.EnableWhiteList == true)
            {
                Logger.Debug("ApplyUserConfiguration() - EnableWhiteList = True");

                List<string> uris = new List<string>();
                foreach (var u in vm.SiteWhitelist)
                {
                    uris.Add(u.URL);
                }

                // ProxyOverride takes a semicolon-separated host list, so entries "a.com" and
                // "*.b.com:443" become "a.com;*.b.com:443". Order and duplicates are kept as they
                // are in SiteWhitelist.
                var exclusions = String.Join(";", uris);

                Logger.Debug("ApplyUserConfiguration() - Exclusions = " + exclusions);

                // The 64-bit view is asked for explicitly, so a 32-bit process writes to the same
                // key as 64-bit readers.
                using (var userKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.CurrentUser, Microsoft.Win32.RegistryView.Registry64))
                {
                    using (var exclusionKey = userKey.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Internet Settings", true))
                    {
                        Logger.Debug(@"ApplyUserConfiguration() - Setting ProxyEnable = 1");
                        // Enabling a proxy at localhost port 1 sends WinINet traffic there. Hosts
                        // matching ProxyOverride bypass the proxy, so they are the only ones
                        // reached directly.
                        exclusionKey.SetValue("ProxyEnable", 1, Microsoft.Win32.RegistryValueKind.DWord);

                        Logger.Debug("ApplyUserConfiguration() - Setting ProxyServer = http=localhost:1");
                        exclusionKey.SetValue("ProxyServer", "localhost:1", Microsoft.Win32.RegistryValueKind.String);

                        Logger.Debug("ApplyUserConfiguration() - Setting ProxyOverride = " + exclusions);
                        exclusionKey.SetValue("ProxyOverride", exclusions, Microsoft.Win32.RegistryValueKind.String);

                        Logger.Debug("ApplyUserConfiguration() - Setting MigrateProxy = 1");
                        exclusionKey.SetValue("MigrateProxy", 1, Microsoft.Win32.RegistryValueKind.DWord);
                    }
                }
            }

            Logger.Debug("ApplyUserConfiguration() - Returning True");
            return true;
        }

        public override bool IsApplied()
        {
            return true;
        }

        public override bool IsUserConfigurationApplied()
        {
            Logger.Debug("IsUserConfigurationApplied() - Start");

            if (vm.EnableWhiteList == true)
            {
                Logger.Debug("IsUserConfigurationApplied() - EnabledWhiteList = True");

                List<string> uris = new List<string>();
                foreach (var u in vm.SiteWhitelist)
                {
                    uris.Add(u.URL);
                }

                var exclusions = String.Join(";", uris);

                Logger.Debug("IsUserConfigurationApplied() - Exclusions = " + exclusions);

                using (var userKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.CurrentUser, Microsoft.Win32.RegistryView.Registry64))
                {
                    using (var exclusionKey = userKey.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Internet Settings", true))
                    {
                        // The DWORD 1 that apply writes reads back as "1" through ToString. A
                        // missing value falls back to "", which never matches, so the check
                        // returns false.
                        if (exclusionKey.GetValue("ProxyEnable", "").ToString() != "1")
                            return false;

                        Logger.Debug(@"IsUserConfigurationApplied() - ProxyEnable = 1");


                        if (exclusionKey.GetValue("ProxyServer", "").ToString() != "localhost:1")
                            return false;

                        Logger.Debug("IsUserConfigurationApplied() - ProxyServer = localhost:1");

                        // The stored string must equal a fresh join of the current list exactly,
                        // so reordering or adding entries after apply makes this fail.
                        if (exclusionKey.GetValue("ProxyOverride", "").ToString() != exclusions)
                           return false;

                        if (exclusionKey.GetValue("MigrateProxy", "").ToString() != "1")
                            return false;

                        Logger.Debug("IsUserConfigurationApplied() - MigrateProxy = 1");
                    }
                }
            }

            // A disabled whitelist counts as applied, because apply writes nothing in that case.
            Logger.Debug("IsUserConfigurationApplied() - Returning True");
            return true;
        }

        /// <summary>
        /// Input of any other model type is ignored and leaves the view-model unchanged.
        /// </summary>
        public override void LoadModelData(IModelData data)
        {
            var d = data as InternetBrowserWhitelistData;

            if (d == null)
                return;

            // Both collections are cleared first, so the saved presets and entries replace the
            // built-in ones instead of being appended to them.
            vm.AvailableUrls.Clear();
            vm.SiteWhitelist.Clear();

            foreach (var u in d.AvailableUrls)
            {
                vm.AvailableUrls.Add(u);
            }
            foreach (var s in d.SiteWhitelist)
            {
                vm.SiteWhitelist.Add(s);
            }

            vm.EnableWhiteList = d.EnableWhiteList;
        }

        public override void LoadUI()
        {
            Page = new InternetBrowserWhitelistPage
            {
                DataContext = vm
            };

            // Input is marked complete as soon as the page is built, without checking the
            // view-model.
            IsInputComplete = true;
        }

        public override void NavigateAway()
        {
        }

        public override void NavigateTo()
        {
        }

        public override bool RollBack()
        {
            return true;
        }

        public override bool RollBackUserConfiguration()
        {
            // Rollback only runs while the view-model still has the whitelist enabled, so it
            // should see the same state as the apply it reverses.
            if (vm.EnableWhiteList == true)
            {
                using (var userKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.CurrentUser, Microsoft.Win32.RegistryView.Registry64))
                {
                    using (var exclusionKey = userKey.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Internet Settings", true))
                    {
                        exclusionKey.SetValue("ProxyEnable", 0, Microsoft.Win32.RegistryValueKind.DWord);
                        // With false, DeleteValue does not throw when the value is already absent,
                        // so rollback can run more than once.
                        exclusionKey.DeleteValue("ProxyServer", false);
                        exclusionKey.DeleteValue("ProxyOverride", false);
                    }
                }
            }
            return true;
        }

        public override IModelData SaveModelData()
        {
            // A new data object is filled from the view-model's current collections and flag, the
            // reverse of LoadModelData.
            var data = new InternetBrowserWhitelistData();

            foreach (var u in vm.AvailableUrls)
            {
                data.AvailableUrls.Add(u);
            }

            foreach(var s in vm.SiteWhitelist)
            {
                data.SiteWhitelist.Add(s);
            }

            data.EnableWhiteList = vm.EnableWhiteList;
            return data;
        }
    }
}
