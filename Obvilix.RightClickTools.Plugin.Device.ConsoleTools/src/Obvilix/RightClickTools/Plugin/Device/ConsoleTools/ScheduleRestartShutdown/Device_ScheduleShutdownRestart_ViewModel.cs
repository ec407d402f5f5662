/*
 * Backs a window for scheduling a restart or shutdown on devices, used in one of two ways.
 * DeviceScheduleShutdownRestart opens a non-modal window for one computer: its Start command
 * validates the input, sends the request through a client on a separate thread, and closes the
 * window on success. Show opens the same window modally for a list of computers and, if the user
 * confirms valid input, returns one parameter dictionary per computer without sending anything.
 * Both paths share validateData and GetObvilixAction, which read the bound properties. The
 * property setters enable the form controls step by step, and enableStart unlocks the Start
 * command.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI;
using MessageBox = System.Windows.MessageBox;
using Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions;
using Obvilix.Core.ConsoleExtension.Client;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.ScheduleRestartShutdown
{
    class Device_ScheduleShutdownRestart_ViewModel : ViewModelBase
    {
        public MainMenuViewModel MainMenu { get; set; }
        private Device_ScheduleShutdown window;
        private IObvilixClientFactory _clientFactory;
        /// <summary>
        /// Result of the last reply item handled in scheduleShutdownBackgroundThread. It is written
        /// inside Dispatcher callbacks and read afterwards to decide whether to close the window.
        /// </summary>
        private bool success = false;
        /// <summary>
        /// Set only by validateAndClose, so Show returns parameters only when the dialog was closed
        /// through a successful validation.
        /// </summary>
        private bool complete = false;
        /// <summary>
        /// Worker started by scheduleShutdown. Window_Closing reads it, and it stays null in the
        /// Show path.
        /// </summary>
        private Thread newThread;

        public Device_ScheduleShutdownRestart_ViewModel(IPluginExecutor pluginExecutor)
        {
            // Default task name, so the first validateData check passes unless the user clears the
            // field.
            TaskName = "RCT_Sch_Shutdown";
            MainMenu = new MainMenuViewModel(pluginExecutor)
            {
                Exit = new Obvilix.Windows.Input.Command(close, true),
            };
            ActionToTakeOptions = new System.Collections.ObjectModel.ObservableCollection<string>
            {
                "Restart",
                "Shutdown"
            };
            FrequencyOptions = new System.Collections.ObjectModel.ObservableCollection<string>();
            // Frequency choices are the enum names as text, which lets GetObvilixAction turn the
            // selected string back into a ScheduleFrequency with Enum.Parse.
            foreach (var scheduleType in (ScheduleFrequency[])Enum.GetValues(typeof(ScheduleFrequency)))
            {
                FrequencyOptions.Add(scheduleType.ToString());
            }

            IfUserLoggedOnOptions = new System.Collections.ObjectModel.ObservableCollection<string>
            {
                "Restart/Shutdown",
                "Give user a prompt to cancel",
                "Cancel Restart/Shutdown"                
            };
            ModifierOptions = new System.Collections.ObjectModel.ObservableCollection<ScheduleModifier>();
            foreach (var modifier in (ScheduleModifier[])Enum.GetValues(typeof(ScheduleModifier)))
                ModifierOptions.Add(modifier);

            AmPmOptions = new System.Collections.ObjectModel.ObservableCollection<string>
            {
                "AM",
                "PM"
            };

            // Default countdown sent as CountdownTime. Both dates start empty so that validateData
            // makes the user pick a start date.
            Delay = 30;
            StartDate = null;
            EndDate = null;
        }
        /// <summary>
        /// Runs on the thread created by scheduleShutdown. After the await, the code continues
        /// without the UI context, which is why every UI touch and every MessageBox goes through
        /// Application.Current.Dispatcher.Invoke.
        /// </summary>
        public async void scheduleShutdownBackgroundThread()
        {
            // Disables Start while the request is in flight so the same schedule is not sent
            // twice.
            Application.Current.Dispatcher.Invoke(() =>
            {
                ScheduleShutdown.CanExecute = false;
            });            

            var computers = new List<ConfigMgrObject>();
            computers.Add(Computer);
            var paramaters = GetObvilixAction(computers);
            var _obvilixClient = _clientFactory.CreateClient();
            try
            {
                // The reply holds one item per computer; only Computer is sent here. If the reply
                // is empty, success keeps its previous value and the window stays open.
                var result = await _obvilixClient.RunAction("SystemInformation", "ScheduleShutdown",
                    paramaters);
                // A message box is shown for each item, and success ends up reflecting only the
                // last one.
                foreach (var item in result)
                {
                    if (item.Result.IsSuccessful)
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            success = true;
                            MessageBox.Show($"Successfully scheduled shutdown/restart", "Successful", MessageBoxButton.OK);
                        });
                      
                    }
                    else
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            success = false;                            
                            MessageBox.Show("Error: " + item.Result.ErrorMessage, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    success = false;
                    MessageBox.Show("Error: " + ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                });
            }

            // Start is re-enabled whether the call succeeded, failed or threw, so the user can
            // correct the input and retry.
            Application.Current.Dispatcher.Invoke(() =>
            {
                ScheduleShutdown.CanExecute = true;
            });
            
            // On success the window is closed through cancel, which marshals Close onto the UI
            // thread.
            if(success)
                cancel();
            
        }

        /// <summary>
        /// Checks the fields in a fixed order, shows one error for the first failure and returns
        /// false. Frequency is expected to be non-null by the EndDate check; the Start command is
        /// made executable by enableStart only after Frequency and IfUserLoggedOn both hold values.
        /// </summary>
        private bool validateData()
        {
            if (string.IsNullOrEmpty(TaskName))
            {
                MessageBox.Show("Please enter a task name", "Error", MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return false;
            }

            if (StartDate == null)
            {
                MessageBox.Show("Please enter a start date", "Error", MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return false;
            }

            if (string.IsNullOrEmpty(AmPm))
            {
                MessageBox.Show("Please select AM or PM", "Error", MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return false;
            }

            if (string.IsNullOrEmpty(StartTime))
            {
                MessageBox.Show("Enter a valid start time", "Error", MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return false;
            }

            DateTime time;
            // NormalizeTime emits two-digit hours such as "09:30", or "Invalid" or an empty
            // string, which fail both formats. For example, "13" normalizes to "Invalid" and is
            // rejected here.
            if (DateTime.TryParseExact(NormalizeTime(StartTime), "hh:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out time) == false && DateTime.TryParseExact(NormalizeTime(StartTime), "h:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out time) == false )
            {
                MessageBox.Show("Failed to parse start date and time", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // A one-time schedule needs no end date, matching the Frequency setter disabling
            // EndDate for Once.
            if (EndDate == null && Frequency.ToLower() != "once")
            {
                MessageBox.Show("Please enter an end date", "Error", MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return false;
            }

            // A modifier is required only for Monthly, the one frequency for which the Frequency
            // setter enables the modifier list.
            if (Modifier == null && Frequency == ScheduleFrequency.Monthly.ToString())
            {
                MessageBox.Show("Please select a modifier", "Error", MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Start handler for the single-computer path. Validation runs on the UI thread because it
        /// shows message boxes before any work begins.
        /// </summary>
        public void scheduleShutdown()
        {
            if (!validateData())
            {
                return;
            }

            newThread = new Thread(() =>
            {
                scheduleShutdownBackgroundThread();
            });


            newThread.Start();

        }
        /// <summary>
        /// Used by the Cancel command and, after success, from the worker. The Dispatcher call lets
        /// it close the window from either thread.
        /// </summary>
        public void cancel()
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                window.Close();
            });

        }

        /// <summary>
        /// Single-computer entry point. It must run before any command use, because it creates the
        /// window and the client factory the worker relies on.
        /// </summary>
        public void DeviceScheduleShutdownRestart(ConfigMgrObject computer, IObvilixClientFactory clientFactory)
        {
            _clientFactory = clientFactory;
            Computer = computer;
            ResourceName = computer.Name;

            window = new Device_ScheduleShutdown();
            // Only this path attaches the Closing handler, so closing the window tries to stop the
            // worker.
            window.Closing += Window_Closing;

            // Start begins disabled. enableStart turns it on once a frequency and a logged-on
            // choice are picked.
            ScheduleShutdown = new Obvilix.Windows.Input.Command(scheduleShutdown, false);
            Cancel = new Obvilix.Windows.Input.Command(cancel, true);

            window.DataContext = this;
            window.Show();
        }

        /// <summary>
        /// Builds one dictionary per computer, all holding the same schedule values. Entries differ
        /// only in ComputerName.
        /// </summary>
        private List<Dictionary<string, object>> GetObvilixAction(IList<ConfigMgrObject> computers)
        {
            var paramaters = new List<Dictionary<string, object>>();

            foreach (var computer in computers)
            {
                // If the time and AM/PM do not parse, the start time falls back to midnight. For
                // example, "930" with "PM" gives 21:30.
                var timePart = GetTimeValue()?.TimeOfDay ?? TimeSpan.Zero;
                // A missing StartDate yields default(DateTime). ToUniversalTime below treats a
                // Local or Unspecified value as local time.
                var startDt = (StartDate + timePart) ?? default(DateTime);

                // The logged-on choice maps to two flags. "Restart/Shutdown" sets both false, the
                // prompt option sets GiveUserPromptToCancel, and the cancel option sets
                // SkipIfUserLoggedIn.
                paramaters.Add(new Dictionary<string, object>()
                {
                    {"ComputerName", computer.Name},                    
                    {"Restart", ActionToTake.ToLower() == "restart"},
                    {"SkipIfUserLoggedIn", IfUserLoggedOn == "Cancel Restart/Shutdown"},
                    {"GiveUserPromptToCancel", IfUserLoggedOn == "Give user a prompt to cancel"},                    
                    {"ScheduledTaskName", TaskName},
                    {"StartDate", startDt.ToUniversalTime()},
                    {"ScheduledTaskFrequency", Enum.Parse(typeof(ScheduleFrequency), Frequency)},
                    {"Modifier", Modifier},
                    {"DateFormat", DateFormat.MMddyyyy},
                    {"CountdownTime", Delay },
                    {"EndDate", (EndDate?.ToUniversalTime())},
                    {"UserMessage", Message }
                });
            }
            return paramaters;
        }

        /// <summary>
        /// Combines the normalized time with AmPm. For example, "09:30" plus "PM" parses as "09:30
        /// PM". It returns null when either part is unusable.
        /// </summary>
        private DateTime? GetTimeValue()
        {
            if (DateTime.TryParseExact(NormalizeTime(StartTime) + " " + AmPm, "hh:mm tt", CultureInfo.InvariantCulture, DateTimeStyles.None, out var parsed))
            {
                return parsed;
            } 

            return null;
        }

        /// <summary>
        /// Turns loose user input into two-digit 12-hour "hh:mm" text, returning "Invalid" when
        /// nothing matches.
        /// </summary>
        private string NormalizeTime(string input)
        {
            if (string.IsNullOrWhiteSpace(input))
                return string.Empty;

            input = input.Trim();

            // A bare hour from 1 to 12 gets zero minutes, so "9" becomes "09:00".
            if (int.TryParse(input, out int hour) && hour >= 1 && hour <= 12)
            {
                return $"{hour:D2}:00";
            }
           
            // Three or four digits split into hour and minutes from the right, so "930" becomes
            // "09:30" and "1145" becomes "11:45". Input like "9:3" fails the number parse and
            // falls through.
            if ((input.Length == 3 || input.Length == 4))
            {
                string hourPart = input.Substring(0, input.Length - 2);
                string minutePart = input.Substring(input.Length - 2);

                if (int.TryParse(hourPart, out int parsedHour) &&
                    int.TryParse(minutePart, out int parsedMinute) &&
                    parsedHour >= 1 && parsedHour <= 12 &&
                    parsedMinute >= 0 && parsedMinute <= 59)
                {
                    return $"{parsedHour:D2}:{parsedMinute:D2}";
                }
            }

            // Already-formatted text such as "09:30" is reparsed and rewritten in the same shape.
            if (DateTime.TryParseExact(input, "hh:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out var parsed))
            {
                return parsed.ToString(@"hh\:mm");
            }

            // A non-empty marker that no later parse accepts, so validateData rejects it and
            // GetTimeValue returns null.
            return "Invalid";
        }

        /// <summary>
        /// Multi-computer entry point. ShowDialog blocks until the window closes, and the result is
        /// null unless validateAndClose ran successfully.
        /// </summary>
        public List<Dictionary<string, object>> Show(IList<ConfigMgrObject> computers, string description)
        {
            ResourceName = description;

            window = new Device_ScheduleShutdown();
            ScheduleShutdown = new Obvilix.Windows.Input.Command(validateAndClose, false);
            Cancel = new Obvilix.Windows.Input.Command(cancel, true);

            window.DataContext = this;
            window.ShowDialog();

            // The parameters are built after the dialog closes, from the values the user left
            // bound.
            return complete ? GetObvilixAction(computers) : null;
        }

        /// <summary>
        /// Start handler in the Show path. It only records confirmation and closes, leaving the
        /// sending to the caller.
        /// </summary>
        private void validateAndClose()
        {
            if(validateData())
            {
                complete = true;
                close();
            }
        }

        public void close()
        {
            window.Close();
        }

        /// <summary>
        /// Tries to stop the worker when the window closes, and swallows any exception from Abort.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            try { newThread?.Abort();} catch { }
        }

        /// <summary>
        /// Only ever enables Start, never disables it, so clearing a field later leaves the command
        /// executable.
        /// </summary>
        private void enableStart()
        {
            if (!string.IsNullOrEmpty(Frequency) && !string.IsNullOrEmpty(IfUserLoggedOn))
            {
                ScheduleShutdown.CanExecute = true;
            }
        }

        public Obvilix.Windows.Input.Command ScheduleShutdown { get; set; }
        public Obvilix.Windows.Input.Command Cancel { get; set; }
        
        public string TaskName { get; set; }
        public string _ifUserLoggedOn;
        public string IfUserLoggedOn
        {
            get { return _ifUserLoggedOn; }
            set
            {
                _ifUserLoggedOn = value;
                // Choosing a logged-on behavior may unlock Start. This setter raises no change
                // notification itself.
                enableStart();
            }
        }

        private bool _ifUserLoggedOnEnabled;
        public bool IfUserLoggedOnEnabled
        {
            get { return _ifUserLoggedOnEnabled; }
            set { SetProperty(ref _ifUserLoggedOnEnabled, value); }
        }

        public System.Collections.ObjectModel.ObservableCollection<string> IfUserLoggedOnOptions { get; set; }
        
        public DateTime? StartDate { get; set; }
        private bool _startDateEnabled;
        public bool StartDateEnabled
        {
            get { return _startDateEnabled; }
            set { SetProperty(ref _startDateEnabled, value); }
        }
        public string StartTime { get; set; }
        public string AmPm { get; set; }
        public System.Collections.ObjectModel.ObservableCollection<string> AmPmOptions { get; set; }
        public DateTime? EndDate { get; set; }
        private bool _endDateEnabled;
        public bool EndDateEnabled
        {
            get { return _endDateEnabled; }
            set { SetProperty(ref _endDateEnabled, value); }
        }

        public System.Collections.ObjectModel.ObservableCollection<ScheduleModifier> ModifierOptions { get; set; }
        public ScheduleModifier? Modifier { get; set; }
        private bool _modifierEnabled;
        public bool ModifierEnabled
        {
            get { return _modifierEnabled; }
            set { SetProperty(ref _modifierEnabled, value); }
        }
        
        public System.Collections.ObjectModel.ObservableCollection<string> ActionToTakeOptions { get; set; }
        private string _actionToTake; 
        public string ActionToTake
        {
            get { return _actionToTake; }
            set
            {
                // Any non-empty action unlocks the next step of the form, the frequency and
                // logged-on choices.
                _actionToTake = value;
                if(!string.IsNullOrEmpty(_actionToTake))
                {
                    FrequencyEnabled = true;
                    IfUserLoggedOnEnabled = true;
                }
                NotifyPropertyChanged("ActionToTake");
            }
        }

        private bool _frequencyEnabled;
        public bool FrequencyEnabled
        {
            get { return _frequencyEnabled; }
            set { SetProperty(ref _frequencyEnabled, value); }
        }

        public System.Collections.ObjectModel.ObservableCollection<string> FrequencyOptions { get; set; }
        private string _frequency;
        public string Frequency {
            get { return _frequency; }
            set
            {
                // For a non-empty value: "Monthly" enables both the end date and the modifier,
                // while "Once" disables both. The start date is enabled in every case.
                _frequency = value;
                if (!string.IsNullOrEmpty(_frequency))
                {
                    enableStart();
                    StartDateEnabled = true;
                    EndDateEnabled = _frequency != ScheduleFrequency.Once.ToString();
                    ModifierEnabled = _frequency == ScheduleFrequency.Monthly.ToString();
                }

                NotifyPropertyChanged("Frequency");
            }
        }
        
        /// <summary>
        /// Sent unchanged as CountdownTime and is not checked by validateData.
        /// </summary>
        public int? Delay { get; set; }
        public ConfigMgrObject Computer { get; set; }
        
        public string Message { get; set; }
        private string _resourceName;
        public string ResourceName
        {
            get { return _resourceName; }
            set { SetProperty(ref _resourceName, value); }
        }
    }
}
