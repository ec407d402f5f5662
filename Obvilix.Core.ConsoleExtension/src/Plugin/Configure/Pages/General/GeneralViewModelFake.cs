/*
 * Implements IGeneralViewModel with fixed values and no behavior. Nothing is loaded from the
 * server or settings store, and nothing is saved. Every flag is true except Executing, both paths
 * are built under the Program Files (x86) folder, and Save is a command whose action is empty.
 * Most properties have setters, but assigning them has no further effect.
 */
using System;
using System.Windows.Input;
using Obvilix.Core.Common.Reactive;

namespace Obvilix.Core.ConsoleExtension.Plugin.Configure.Pages.General
{
    class GeneralViewModelFake : IGeneralViewModel
    {
        public GeneralViewModelFake()
        {
            
        }

        public bool Analytics { get; set; } = true;
        public bool CheckForBugfixUpdates { get; set; } = true;
        public bool CheckForUpdates { get; set; } = true;
        public bool CheckLicenses { get; set; } = true;
        public bool DnsReverseLookup { get; set; } = true;
        public bool Enterprise { get; set; } = true;
        public bool Executing { get; set; } = false;

        public string InstallPath { get; } =
            System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86),
                "Obvilix Software", "Console Extension");

        public string ServerUri { get; set; } = "http://YourObvilixManagementServer:400";

        public bool Ping { get; set; } = true;
        public bool RunInConfigMgrConsoleProcess { get; set; } = true;
        /// <summary>
        /// The command wraps an empty lambda, so executing Save changes nothing.
        /// </summary>
        public ICommand Save { get; } = new RelayCommand(() => {});
        public bool ServerUriChanged { get; set; } = true;
        /// <summary>
        /// Read-only and fixed at true, so anything bound to it always sees changes as pending.
        /// </summary>
        public bool UnsavedChanges => true;
        public bool UseFqdn { get; set; } = true;
        public bool UseIP { get; set; } = true;
        public bool VerifyWmi { get; set; } = true;
        /// <summary>
        /// Unlike the real version string, which is trimmed to three components, this value has
        /// four.
        /// </summary>
        public string Version { get; } = "8.8.8.8";

        /// <summary>
        /// Read-only here, so a binding cannot change the menu folder.
        /// </summary>
        public string XmlPath { get; } =
            System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86),
                @"Microsoft Endpoint Manager\AdminConsole\XmlStorage\Extensions");
    }
}
