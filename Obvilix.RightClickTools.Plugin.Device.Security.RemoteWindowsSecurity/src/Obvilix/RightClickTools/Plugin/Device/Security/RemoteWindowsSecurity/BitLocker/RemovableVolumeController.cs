/*
 * Builds the wizard page for encrypting removable volumes and keeps the Removable entry of a
 * shared settings dictionary in step with the page's view model. The constructor fills the
 * encryption method list and wires the view model's change events, then writes default settings
 * into the dictionary. After that, the handler copies each relevant property change across. The
 * dictionary instance comes from the caller, so other wizard steps holding it see these edits.
 * Nothing is written when the dictionary has no Removable key.
 */
using Obvilix.RightClickTools.Plugins.ActiveDirectory.Abstractions;
using Obvilix.RightClickTools.Plugins.BitLocker.Abstractions;
using MelvoTro.root.sms.site;
using Obvilix.WPF.Wizard;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.BitLocker
{
    public class RemovableVolumeController : WizardNodeControllerBase
    {
        RemovableViewModel vm;
        RemovablePage page;

        public Dictionary<VolumeTypes, EncryptParameters> Data;

        /// <summary>
        /// The handler is subscribed before the default selection and passphrase are set, so any
        /// change events those assignments raise already reach it. The block at the end then writes
        /// the starting values: AES_256, a numerical password protector, an empty passphrase and
        /// used-space-only encryption.
        /// </summary>
        public RemovableVolumeController(Dictionary<VolumeTypes, EncryptParameters> data)
        {
            page = new RemovablePage();

            Data = data;

            vm = new RemovableViewModel();
            this.page.DataContext = vm;

            // Offers every encryption method except Unrecognized and Unspecified.
            foreach (var e in (EncryptionMethods[])Enum.GetValues(typeof(EncryptionMethods)))
            {
                if (e != EncryptionMethods.Unrecognized && e != EncryptionMethods.Unspecified)
                {
                    this.page.EncMethod_Combo.Items.Add(e);
                }
            }

            this.Page = this.page;

            vm.PropertyChanged += Vm_PropertyChanged;
            this.page.EncMethod_Combo.SelectedItem = EncryptionMethods.AES_256;
            vm.Passphrase = string.Empty;

            if (Data.ContainsKey(VolumeTypes.Removable))
            {
                Data[VolumeTypes.Removable].EncryptionMethod = EncryptionMethods.AES_256;
                Data[VolumeTypes.Removable].Protectors.Add(KeyProtectorTypes.NumericalPassword);
                Data[VolumeTypes.Removable].Passphrase = string.Empty;
                Data[VolumeTypes.Removable].UsedSpaceOnly = true;
            }
        }

        private void Vm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (Data.ContainsKey(VolumeTypes.Removable))
            {
                if (e.PropertyName == "SelectedEncryptionMethod")
                {
                    Data[VolumeTypes.Removable].EncryptionMethod = vm.SelectedEncryptionMethod;
                }
                if (e.PropertyName == "Passphrase_Checked" || e.PropertyName == "NumPass_Checked" || e.PropertyName == "Passphrase")
                {
                    // The protector list is rebuilt from both checkboxes instead of adding or
                    // removing a single entry, so repeated toggles never pile up entries. With
                    // both boxes checked the list becomes NumericalPassword then
                    // PassphraseProtector; with neither it stays empty. The passphrase text is
                    // copied even when its checkbox is off.
                    Data[VolumeTypes.Removable].Protectors.Clear();

                    if (vm.NumPass_Checked)
                    {
                        Data[VolumeTypes.Removable].Protectors.Add(KeyProtectorTypes.NumericalPassword);
                    }
                    if (vm.Passphrase_Checked)
                    {
                        Data[VolumeTypes.Removable].Protectors.Add(KeyProtectorTypes.PassphraseProtector);
                        vm.PassphraseEnabled = true;
                    }
                    else
                    {
                        vm.PassphraseEnabled = false;
                    }

                    Data[VolumeTypes.Removable].Passphrase = vm.Passphrase;
                }
                if (e.PropertyName == "UsedSpaceOnly")
                {
                    Data[VolumeTypes.Removable].UsedSpaceOnly = vm.UsedSpaceOnly;
                }
            }
        }

        private IWizardNodeController _next;
        public override IWizardNodeController Next { get => _next; set => _next = value; }
    }
}
