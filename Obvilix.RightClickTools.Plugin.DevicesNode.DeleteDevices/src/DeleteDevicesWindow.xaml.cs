/*
 * Code-behind that keeps the view model's MAC address and SMBIOS GUID lists in step with two text
 * boxes by rebuilding the matching list on every text change. Nothing happens while DataContext is
 * not a DeleteDeviceViewModel.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.RightClickTools.Plugin.DevicesNode.DeleteDevices
{
    public partial class DeleteDevicesWindow : Window
    {
        public DeleteDevicesWindow()
        {
            InitializeComponent();
        }

        private void MacAddressesText_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (DataContext is DeleteDeviceViewModel viewModel)
                Fill(viewModel.MacAddresses, MacAddressesText.Text);
        }

        private void SmbiosGuidsText_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (DataContext is DeleteDeviceViewModel viewModel)
                Fill(viewModel.SmbiosGuids, SmbiosGuidsText.Text);
        }

        /// <summary>
        /// Clears and refills the same list instance, so bindings stay attached. For example,
        /// "AA\r\n  \r\n BB " gives ["AA", "BB"]: splitting drops empty pieces, and the Trim check
        /// drops whitespace-only lines.
        /// </summary>
        private static void Fill(IList<string> list, string text)
        {
            list.Clear();
            foreach (var line in text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (line.Trim().Length > 0)
                    list.Add(line.Trim());
            }
        }
    }
}
