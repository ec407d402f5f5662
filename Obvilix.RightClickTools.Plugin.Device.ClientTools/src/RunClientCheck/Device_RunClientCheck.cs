/*
 * Runs the client health evaluation (RunCcmEval) on one device, identified by both name and IP
 * address, and reports the outcome in a message box. Any exception from the call is caught and
 * shown with its message instead of being rethrown, so the returned task completes normally either
 * way.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.RightClickTools.ConsoleExtension.Client;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.RunClientCheck
{
    internal class Device_RunClientCheck
    {
        public async Task RunClientCheck(string computerName, string ip, IObvilixClientFactory clientFactory)
        {
            var client = clientFactory.CreateClient();

            try
            {
                await client.RunCcmEval(new ConsoleExtension.Client.Device{ComputerName = computerName, IPAddress = ip});

                MessageBox.Show("Successfully ran the client check on " + computerName + "!", "Successful!", MessageBoxButton.OK);
            }
            catch (Exception e)
            {
                MessageBox.Show("Error, was not able to run the client check on " + computerName + "!  Error message: " + Environment.NewLine + e.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
    }
}
