/*
 * Asks the user to confirm, then requests a ConfigMgr client repair for one device through a
 * client made by the given factory, and reports the outcome in a message box. The computer name
 * and IP are kept in fields only so the result messages can name the computer.
 */
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.RightClickTools.ConsoleExtension.Client;
using System;
using System.Threading.Tasks;
using System.Windows;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.RepairClient
{
    class Device_RepairClient_ViewModel
    {
        IObvilixClientFactory _clientFactory;
        string ComputerName = "";
        string Ip = "";

        public Device_RepairClient_ViewModel()
        {
        }

        public async Task RepairClient(string computerName, string ip, IObvilixClientFactory clientFactory)
        {
            _clientFactory = clientFactory;
            // Answering No returns before any client is created, so no repair request is sent.
            if (MessageBox.Show("Are you sure you want to repair the client?", "Are you sure?", MessageBoxButton.YesNo) == MessageBoxResult.No)
            {
                return;
            }

            ComputerName = computerName;
            Ip = ip;


            var obvilixClient = _clientFactory.CreateClient();
            // Only failures of the repair call are caught here and shown with their message. An
            // exception from CreateClient above still reaches the awaiting caller.
            try
            {
                await obvilixClient.RepairConfigMgrClient(new ConsoleExtension.Client.Device() { ComputerName = computerName, IPAddress = ip });
                MessageBox.Show("Successfully started the client repair on " + ComputerName + "!", "Successful!", MessageBoxButton.OK);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error, was not able to start the repair client action on " + ComputerName + "!  Error message: " + Environment.NewLine + Environment.NewLine + ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
