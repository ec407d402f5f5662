using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using MessageBoxResult = System.Windows.MessageBoxResult;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Shared.UI;
using Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions;
using Obvilix.Windows.Input;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.RunningProcesses
{
    /// <summary>
    /// The processes running on one device (SystemInformation.GetRunningProcesses); the selected one can be ended
    /// (SystemInformation.KillProcess).
    /// </summary>
    public class RunningProcessesViewModel : ViewModelBase
    {
        private readonly IObvilixClientFactory _clientFactory;
        private RunningProcess _selectedProcess;
        private string _status;

        public RunningProcessesViewModel(string computerName, IObvilixClientFactory clientFactory)
        {
            ComputerName = computerName;
            _clientFactory = clientFactory;
            Refresh = new Command(async () => await Load());
            Kill = new Command(async () => await KillSelected());
        }

        public string ComputerName { get; }

        public string Title => "Running Processes - " + ComputerName;

        public ObservableCollection<RunningProcess> Processes { get; } = new ObservableCollection<RunningProcess>();

        public RunningProcess SelectedProcess { get => _selectedProcess; set => SetProperty(ref _selectedProcess, value); }

        public string Status { get => _status; set => SetProperty(ref _status, value); }

        public Command Refresh { get; }

        public Command Kill { get; }

        public async Task Load()
        {
            Status = "Loading...";
            var errors = new List<string>();
            try
            {
                var processes = await _clientFactory.CreateClient().RunActionWithMultipleResults<RunningProcess>("SystemInformation", "GetRunningProcesses",
                    new List<Dictionary<string, object>> { new Dictionary<string, object> { { "ComputerName", ComputerName } } },
                    errorAction: failure => errors.Add(failure.ErrorMessage));

                Processes.Clear();
                foreach (var process in processes.OrderBy(p => p.ProcessName, StringComparer.OrdinalIgnoreCase))
                    Processes.Add(process);

                Status = errors.Count > 0 ? "Error: " + string.Join(Environment.NewLine, errors) : $"{Processes.Count} processes";
            }
            catch (Exception ex)
            {
                Status = "Error: " + ex.Message;
            }
        }

        private async Task KillSelected()
        {
            var process = SelectedProcess;
            if (process?.PID == null)
                return;

            if (MessageBox.Show($"Are you sure you want to end {process.ProcessName} ({process.PID}) on {ComputerName}?", "Are you sure?",
                    MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                return;

            try
            {
                await _clientFactory.CreateClient().RunActionNoResults("SystemInformation", "KillProcess",
                    new List<Dictionary<string, object>> { new Dictionary<string, object> { { "ComputerName", ComputerName }, { "ProcessID", process.PID.Value } } });
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }

            await Load();
        }
    }
}
