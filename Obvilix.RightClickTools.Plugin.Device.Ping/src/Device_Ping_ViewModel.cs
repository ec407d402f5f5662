/*
 * Runs a continuous ping against one device and shows each reply in a window until the user stops
 * it. pingTool stores the target, starts a background thread that runs devicePingBackgroundThread,
 * then builds and shows the Device_Ping window with this object as its DataContext. The loop asks
 * the client to run the Network/PingComputer action about every 400 ms. The client's progress and
 * error events pass each result to two handlers, which update the shared counters and, through the
 * dispatcher, add a row and refresh the statistics text in the window. cancelLoop ends the loop;
 * the cancel button or closing the window sets it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.RightClickTools.Plugins.Networking.Abstractions;
using Obvilix.Windows.Input;
using Microsoft.Extensions.Logging;
using System.Windows;

namespace Obvilix.RightClickTools.Plugin.Device.Ping
{
    public class Device_Ping_ViewModel
    {
        public Command pingCancelClose { get; set; }
        public string pingStats { get; set; }
        public ObservableCollection<PingResultViewModel> pingDevice { get; set; }
        
        // Client To Execute Action
        private IObvilixClient _client;
        private readonly ILogger<Device_Ping_ViewModel> _logger;

        // Window To Inject View and DataContext
        private Device_Ping window;

        // New Thread
        private Thread newThread;
        /// <summary>
        /// Set on the UI thread and read by the ping thread; volatile lets the loop see the change
        /// at its next check.
        /// </summary>
        private volatile bool cancelLoop = false;

        // Ping Statistics
        int PingCount;
        int SuccessfulCount;
        int UnsuccessfulCount;
        long MaxTime;
        long MinTime = 20000; //Inital Value for Comparison
        long AverageTime;
        long TotalTime;
        /// <summary>
        /// Counts only replies that carried a Time, so the average ignores untimed failures, while
        /// PingCount counts every attempt.
        /// </summary>
        int TimedCount;

        // Computer Name and IP
        string ComputerName = "";
        string Ip = "";

        // Constructor, Inject Client To Run Action
        public Device_Ping_ViewModel(IObvilixClient client, ILogger<Device_Ping_ViewModel> logger)
        {
            _client = client;
            _logger = logger;
        }

        // Function Ping Loop in Thread
        public async void devicePingBackgroundThread()
        {
            // Cleared before the loop starts, so the loop runs until the button or the window
            // closing sets it again.
            cancelLoop = false;
            // One dictionary with the keys the handlers later read back from InputParameters; the
            // same list is sent with every ping.
            List<Dictionary<string, object>> parameters = new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>()
                {
                    {"ComputerName", ComputerName },
                    {"IPAddress", Ip }
                }
            };

            // Attach events Handlers
            _client.ActionProgress += _client_ActionProgress;
            _client.ActionError += _client_ActionError;

            while (!cancelLoop)
            {
                // Counted before the call, so the loss percentage the handlers compute includes
                // this attempt in its denominator.
                PingCount++;

                try
                {
                    await _client.RunAction("Network", "PingComputer", parameters);
                }
                catch (Exception ex)
                {
                    // A call that throws is removed from Sent again, so it does not count toward
                    // the loss percentage; the error is logged and the loop carries on.
                    PingCount--;
                    _logger.LogError(ex, "devicePingBackgroundThread()");
                }

                // Blocks this thread for 400 ms between pings; the cancel flag is checked only
                // after this pause, so stopping can take up to one pause plus one ping.
                Thread.Sleep(400);
            }
        }

        // Failed Ping
        private void _client_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            // If e.Result is not a DevicePingResult, ping is null: the reply counts as
            // unsuccessful, and the row shows only the computer name and the error message.
            DevicePingResult ping = e.Result as DevicePingResult;
            PingResultViewModel tempPing = new PingResultViewModel();

            if (ping?.Status == System.Net.NetworkInformation.IPStatus.Success)
                SuccessfulCount++;
            else
                UnsuccessfulCount++;

            if (ping == null)
            {
                //Ping Result
                tempPing.ComputerName = ((Dictionary<string, object>)e.InputParameters)["ComputerName"] as string;
                tempPing.Status = e.ErrorMessage;
            }
            else
            {
                //Ping Failure
                tempPing.Bytes = ping.Bytes;
                tempPing.ComputerName = ((Dictionary<string, object>)e.InputParameters)["ComputerName"] as string;
                tempPing.ReplyFrom = ping.ReplyFrom;
                tempPing.ReplyFromHostName = ping.ReplyFromHostName;
                tempPing.Status = ping.Status.ToString();
                tempPing.Time = ping.Time;
                tempPing.TTL = ping.TTL;
            }

            // Only replies with a time change the minimum, maximum and average; rows without one
            // leave them as they were.
            if (tempPing.Time != null)
            {
                if (MaxTime < tempPing.Time)
                    MaxTime = (long)tempPing.Time;

                if (MinTime > tempPing.Time)
                    MinTime = (long)tempPing.Time;

                TotalTime += (long)tempPing.Time;
                TimedCount++;
                // Integer division drops fractions of a millisecond: times of 10 and 15 give 25 /
                // 2 = 12.
                AverageTime = TotalTime / TimedCount;
            }

            // Percent of attempts counted as unsuccessful, rounded by Math.Round, which by default
            // rounds midpoints to the even number: 1 of 8 gives 12.5, shown as 12; 3 of 8 gives
            // 37.5, shown as 38.
            int lossPercentage = (int)Math.Round((double)(UnsuccessfulCount * 100) / PingCount);

            string tempResultsBox = "Ping Statistics for: " + ComputerName + Environment.NewLine +
                    "Packets: Sent = " + PingCount + ", Successful = " + SuccessfulCount + ", Unsuccessful = " + UnsuccessfulCount + " (" + lossPercentage + "% loss)," + Environment.NewLine +
                    "Approximate round trip in milli-seconds:" + Environment.NewLine +
                    "Minimum = " + MinTime + "ms, Maxium = " + MaxTime + "ms, Average = " + AverageTime + "ms";

            // Necessary Automation Token Context. Run On Main Thread
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                // Results Area
                window.Lbl_PingStats.Content = tempResultsBox;

                // Ping Grid
                pingDevice.Add(tempPing);
                // Scrolls the grid to the row just added, so the newest reply stays in view.
                window.Grid_Ping.ScrollIntoView(window.Grid_Ping.Items[window.Grid_Ping.Items.Count - 1]);
            }));
        }

        // Successful Ping
        private void _client_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            // Does the same row and statistics work as the error handler, except that every field
            // is read from ping; the reply status, not the event type, decides between successful
            // and unsuccessful.
            DevicePingResult ping = e.Result as DevicePingResult;
            PingResultViewModel tempPing = new PingResultViewModel();

            // Add To Successful Count
            if (ping?.Status == System.Net.NetworkInformation.IPStatus.Success)
                SuccessfulCount++;
            else
                UnsuccessfulCount++;

            tempPing.Bytes = ping.Bytes;
            tempPing.ComputerName = ((Dictionary<string, object>)e.InputParameters)["ComputerName"] as string;
            tempPing.ReplyFrom = ping.ReplyFrom;
            tempPing.ReplyFromHostName = ping.ReplyFromHostName;
            tempPing.Status = ping.Status.ToString();
            tempPing.Time = ping.Time;
            tempPing.TTL = ping.TTL;

            if (tempPing.Time != null)
            {
                if (MaxTime < tempPing.Time)
                    MaxTime = (long)tempPing.Time;

                if (MinTime > tempPing.Time)
                    MinTime = (long)tempPing.Time;

                TotalTime += (long)tempPing.Time;
                TimedCount++;
                AverageTime = TotalTime / TimedCount;
            }

            int lossPercentage = (int)Math.Round((double)(UnsuccessfulCount * 100) / PingCount);

            string tempResultsBox = "Ping Statistics for: " + ComputerName + Environment.NewLine +
                    "Packets: Sent = " + PingCount + ", Successful = " + SuccessfulCount + ", Unsuccessful = " + UnsuccessfulCount + " (" + lossPercentage + "% loss)," + Environment.NewLine +
                    "Approximate round trip in milli-seconds:" + Environment.NewLine +
                    "Minimum = " + MinTime + "ms, Maxium = " + MaxTime + "ms, Average = " + AverageTime + "ms";

            // Necessary Automation Token Context
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                // Results Area
                window.Lbl_PingStats.Content = tempResultsBox;

                // Ping Grid
                pingDevice.Add(tempPing);
                window.Grid_Ping.ScrollIntoView(window.Grid_Ping.Items[window.Grid_Ping.Items.Count - 1]);
            }));
        }

        /// <summary>
        /// Two Roles:
        /// 1. Can be used as a cancel button when running
        /// 2. Or can be used as a close button when stopped
        /// </summary>
        public void CancelCloseButton()
        {
            // The flag also serves as state: false means the loop is running, so the first press
            // stops it and relabels the button; once it is true, a press closes the window.
            if (cancelLoop)
                Application.Current.Dispatcher.Invoke(new Action(() => { window.Close(); }));
            else
            {
                cancelLoop = true;
                window.Btn_CancelClose.Content = "Close";
            }
        }

        //Ping Tool Start Up Function
        public void pingTool(string computerName, string ip)
        {
            // Observable Collection For Grid
            pingDevice = new ObservableCollection<PingResultViewModel>();

            // Pass In Computer Name and IP
            ComputerName = computerName;
            Ip = ip;

            // New Thread
            newThread = new Thread(() => { devicePingBackgroundThread(); });
            newThread.IsBackground = true;
            newThread.Start();

            // Setup Command
            pingCancelClose = new Command(() => { CancelCloseButton(); }, true);

            // New Instance of Window
            window = new Device_Ping();

            // Pass in DataContext
            window.DataContext = this;

            // Pass in Computer Name to label
            window.Lbl_CompName.Content = computerName;
            window.Title = "Ping " + computerName;

            // Close Event for Thread
            window.Closing += window_Closing;

            // Show Window
            window.Show();
        }

        /// <summary>
        /// Closing the window by any means, not only through the button, stops the loop.
        /// </summary>
        private void window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cancelLoop = true; //Thread will also close when it reaches cancelLoop check
        }
    }
}
