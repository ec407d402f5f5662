/*
 * Runs a fixed sequence of wizard pages in a window and saves the collected settings when the user
 * finishes. Load looks up each page by ID, links the pages into a singly linked chain through
 * their Next property, and shows the window starting at the first page. The Finish command walks
 * that same chain from the first page, gathers each page's model data and saves it before closing
 * the window. Closing the window, by Finish or otherwise, shuts down the application.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using EvviBex.Models;
using EvviBex.Node.Base;
using EvviBex.Plugins.Base;
using Obvilix.WPF.Wizard;
using Obvilix.Windows.Input;

namespace EvviBex.Plugins.LabManager
{
    public class LabManagerCommandLine : ConfiguratorCommandLineBase
    {
        MainWindow _window = null;
        /// <summary>
        /// Head of the page chain; Finish starts its walk here.
        /// </summary>
        IConfiguratorController _start = null;
        /// <summary>
        /// Tail of the chain while Load builds it; each AssignNextPage call moves it forward.
        /// </summary>
        IConfiguratorController _current = null;
        public override string CommandLineParameter => "LabManager";
        public override string CommandLineArguments => "";
        public LabManagerCommandLine()
        { }
        public override void Load(IDictionary<string, string> arguments)
        {
            //Prepare Window
            _window = new MainWindow();

            //Collect Pages
            var autoLogin = WizardNodeLoader.Get(new Guid("2A035EFE-AFC1-478F-81C4-870A51C37BB0"));
            var shellReplacement = WizardNodeLoader.Get(new Guid("596DAA35-A91B-4276-B9D5-F870E29C3B98"));
            var restartOnIdle = WizardNodeLoader.Get(new Guid("07241528-C950-4365-ACFC-A5AC0CAECAA6"));
            var deleteFilesOnRestart = WizardNodeLoader.Get(new Guid("03299EB1-1A33-42F5-9555-23599F271B11"));
            var internetBrowserWhitelist = WizardNodeLoader.Get(new Guid("46F9B48E-6A53-4177-9CE3-6D89D66C0F16"));
            var keyboardRemapping = WizardNodeLoader.Get(new Guid("A9C7CDCC-A378-4177-85DC-9B5DF3DC9437"));
            var audio = WizardNodeLoader.Get(new Guid("5A09D386-D949-463D-955D-344AB84A7E4D"));
            var unifiedWriteFilter = WizardNodeLoader.Get(new Guid("0b5d3f51-d783-44fb-88e6-f2f9e4cc2b6d"));

            // The first page is required: its LoadUI is called directly, while later pages go
            // through AssignNextPage, which skips any that resolve to null.
            _start = autoLogin;
            _start.LoadUI();

            _current = _start;

            // Order of these calls is page order. If restartOnIdle resolves to null,
            // shellReplacement.Next becomes deleteFilesOnRestart, so the chain has no gaps.
            AssignNextPage(ref _current, shellReplacement);
            AssignNextPage(ref _current, restartOnIdle);
            AssignNextPage(ref _current, deleteFilesOnRestart);
            AssignNextPage(ref _current, internetBrowserWhitelist);
            AssignNextPage(ref _current, keyboardRemapping);
            AssignNextPage(ref _current, audio);
            AssignNextPage(ref _current, unifiedWriteFilter);

            var viewModel = new MainViewModel()
            {
                CurrentNode = _start,
                Finish = new Command(Finish, true)
            };

            _window.DataContext = viewModel;
            _window.Closing += Window_Closing;
            _window.Show();
        }

        private void Finish()
        {
            var model = new ModelData();
            // Stops at the last linked page, whose Next was never set; only pages joined into the
            // chain are saved.
            for (var node = _start; node != null; node = (IConfiguratorController)node.Next)
            {
                model.Data.Add(node.SaveModelData());
            }

            new ConfigurationManager().SaveConfiguration(model);
            _window.Close();
        }

        /// <summary>
        /// Handles every close, including one not started by Finish, in which case nothing is
        /// saved.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            Application.Current.Shutdown();
        }

        /// <summary>
        /// Because current is passed by ref, each call appends after the previous one.
        /// </summary>
        private void AssignNextPage(ref IConfiguratorController current, IConfiguratorController next)
        {
            if (next != null)
            {
                ((IWizardNodeController)current).Next = (IWizardNodeController)next;
                current = next;
                next.LoadUI();
            }
        }
    }
}
