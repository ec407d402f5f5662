/*
 * Shows the final wizard step, which summarizes the encryption settings earlier steps collected
 * for each volume type and offers the Finish action that sends them to the target computers. The
 * summary rows are rebuilt from the shared dictionary each time the page is entered, so edits made
 * on previous pages appear. Finishing flattens the settings into one parameter set per computer
 * entry. It then opens a two-grid results window and runs the BitLocker AddProtectorsAndEncrypt
 * action over them.
 */
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using Obvilix.RightClickTools.Plugins.BitLocker.Abstractions;
using Obvilix.Windows.Input;
using MelvoTro.root.sms.site;
using Obvilix.WPF.Wizard;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.BitLocker
{
    class SummaryController : WizardNodeControllerBase
    {
        SummaryViewModel vm;
        SummaryPage page;

        Dictionary<VolumeTypes, EncryptParameters> Data;
        Dictionary<VolumeTypes, EncryptParameters> testData;

        IPluginServiceProvider _serviceProvider;
        string _smsProvider;
        string _siteCode;

        public SummaryController(Dictionary<VolumeTypes, EncryptParameters> data, IPluginServiceProvider serviceProvider, string smsProvider, string siteCode)
        {
            _serviceProvider = serviceProvider;
            _smsProvider = smsProvider;
            _siteCode = siteCode;

            page = new SummaryPage();
            Data = data;

            vm = new SummaryViewModel();
            this.page.DataContext = vm;

            this.Page = this.page;
            // Finish is bound to encrypt and is executable from the start.
            this.Finish = new Command(encrypt, true);

        }

        public override void NavigateTo()
        {
            base.NavigateTo();

            // NavigateTo runs on every visit, so the rows are cleared first; otherwise returning
            // to this page would repeat them.
            vm.Items.Clear();
            foreach (var d in Data)
            {
                string protectors = "";
                foreach(var p in d.Value.Protectors)
                {
                    protectors = protectors + p.ToString() + ", ";
                }
                // Joins the protector names. For two protectors the loop builds
                // "NumericalPassword, PassphraseProtector, ", then Trim drops the trailing space
                // and TrimEnd drops the comma, giving "NumericalPassword, PassphraseProtector".
                // With no protectors the result is an empty string.
                protectors = protectors.Trim().TrimEnd(new char[] { ',' });
                // The operating system row shows its PIN in the Passphrase column, while every
                // other row shows its passphrase.
                vm.Items.Add(new SummaryViewModel.Summary()
                {
                    Header = d.Key.ToString(),
                    EncryptionMethod = d.Value.EncryptionMethod.ToString(),
                    KeyProtectors = protectors,
                    UsedSpaceOnly = d.Value.UsedSpaceOnly,
                    Passphrase = d.Key == VolumeTypes.OperatingSystem ? d.Value.Pin : d.Value.Passphrase
                }) ;
            }
            
        }

        async private void encrypt()
        {
            List<Dictionary<string, object>> parameters = new List<Dictionary<string, object>>();

            // Volume types without any protector are skipped. This also keeps Aggregate below from
            // running on an empty sequence, where it would throw.
            foreach (var d in Data.Values.Where(v => v.Protectors.Any()))
            {
                foreach (var p in d.computers)
                {
                    // The protector values are folded with XOR into a single value; for flags that
                    // share no bits this equals their bitwise union.
                    parameters.Add(new Dictionary<string, object>
                    {
                        { "ComputerName", p.ComputerName },
                        { "KeyProtectors", d.Protectors.Aggregate((x, y) => x ^ y) },
                        { "DriveLetter", p.DriveLetter },
                        { "EncryptionMethod", d.EncryptionMethod },
                        { "UsedSpaceOnly", d.UsedSpaceOnly },
                        { "PIN", d.Pin },
                        { "Passphrase", d.Passphrase },
                    });
                }
            }

            // When there is nothing to encrypt, the results window is never opened.
            if(parameters.Count == 0)
            {
                return;
            }

            var twoGrid = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            twoGrid.Title = "Encrypt Volumes";
            twoGrid.TopLabel = "Adding protectors and beginning encryption for " + parameters.Count + " volumes";
            twoGrid.MiddleLabel = "";
            twoGrid.SmsProvider = _smsProvider;
            twoGrid.SiteCode = _siteCode;
            // RunAction starts only after the awaited Show completes.
            await twoGrid.Show();

            twoGrid.RunAction("BitLocker", "AddProtectorsAndEncrypt", parameters);
        }

        IWizardNodeController _next;
        public override IWizardNodeController Next { get => _next; set => _next = value; }
    }
}
