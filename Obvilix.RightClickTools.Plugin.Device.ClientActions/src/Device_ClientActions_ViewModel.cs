/*
 * Holds the bindable state of a progress window for one client action run and performs that run on
 * a background thread. The constructor stores the plugin, action and device list and sets the
 * starting state. RunAction starts a thread that creates a client and appends a line to Message
 * for each progress or error event. At the end it enables the Close command and clears InProgress.
 * Each property setter raises PropertyChanged with its own name, so a bound view refreshes.
 */
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.DataStructures;
using Obvilix.Windows.Input;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;

namespace Obvilix.RightClickTools.Plugin.Device.ClientActions
{
    class Device_ClientActions_ViewModel : INotifyPropertyChanged
    {

        public Device_ClientActions_ViewModel(string plugin, string action, List<Dictionary<string, object>> parameters, string title, IObvilixClientFactory clientFactory)
        {
            _clientFactory = clientFactory;
            Title = title;
            this.Plugin = plugin;
            Action = action;
            Parameters = parameters;
            Message = "";
            InProgress = true;
            ProgressValue = 0;
            // The Close command raises RequestClose; it is passed false here and is switched on
            // only at the end of the run.
            ButtonCommand = new Command(OnRequestClose, false);
            ButtonText = "Close";
        }

        public event EventHandler RequestClose;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the delegate to a local first, so a handler removed on another thread between the
        /// null check and the call cannot cause a call on null.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected void OnRequestClose()
        {
            var handler = RequestClose;
            if (handler != null)
            {
                handler(this, new EventArgs());
            }
        }

        public bool InProgress
        {
            get => _inProgress;
            set
            {
                _inProgress = value;
                OnPropertyChanged("InProgress");
            }
        }
        private bool _inProgress;

        public double ProgressValue
        {
            get => _progressValue;
            set
            {
                _progressValue = value;
                OnPropertyChanged("ProgressValue");
            }
        }
        private double _progressValue;

        public string ProgressText
        {
            get => _progressText;
            set
            {
                _progressText = value;
                OnPropertyChanged("ProgressText");
            }
        }
        private string _progressText;

        public string Title
        {
            get => _title;
            set
            {
                _title = value;
                OnPropertyChanged("Title");
            }
        }
        private string _title;

        public string Message
        {
            get => _message;
            set
            {
                _message = value;
                OnPropertyChanged("Message");
            }
        }
        private string _message;

        /// <summary>
        /// These are plain auto-properties, so changing ButtonCommand or ButtonText after binding
        /// raises no PropertyChanged.
        /// </summary>
        public Command ButtonCommand { get; set; }

        public string ButtonText { get; set; }

        private string Plugin;

        private string Action;

        private List<Dictionary<string, object>> Parameters;

        private IObvilixClientFactory _clientFactory;

        public void RunAction()
        {
            // IsBackground lets the process exit without waiting for this thread.
            new Thread(runActionBackgroundThread) { IsBackground = true }.Start();
        }

        /// <summary>
        /// The new thread runs this method only up to the first await; the rest continues wherever
        /// the awaited task resumes, which is why the final state change goes through the
        /// dispatcher.
        /// </summary>
        private async void runActionBackgroundThread()
        {
            ProgressText = "";
            Message = "";
            InProgress = true;
            ProgressValue = 0;

            IObvilixClient client = _clientFactory.CreateClient();
            client.ActionProgress += Client_ActionProgress;
            client.ActionError += Client_ActionError;

            //try to run the action
            try
            {
                await client.RunAction(this.Plugin, Action, Parameters);
            }
            catch (Exception ex)
            {
                // A thrown exception becomes message text, so the completion step below also runs
                // after a failure.
                Message += "Error: " + ex.Message;
            }

            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                ButtonCommand.CanExecute = true;
                InProgress = false;
            });
            ProgressText = "Complete!";
        }

        private void Client_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            Message += "Error: " + e.ErrorMessage;
        }

        private void Client_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            // Reads "ComputerName" from the per-device dictionary that the event carries back; a
            // missing key throws, and a null value leaves the name blank.
            Message += "Successfully ran " + Title
                + " on " + ((Dictionary<string, object>)e.InputParameters)["ComputerName"]?.ToString()
                 + "!\r\n";
        }
    }
}
