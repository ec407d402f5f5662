using Obvilix.WPF.Wizard;
using Obvilix.RightClickTools.Plugins.BitLocker.Abstractions;
using System.Collections.Generic;
using System.ComponentModel;
using System;

namespace Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.BitLocker
{
	/// <summary>Wizard page of the operating-system volumes: method, TPM / TPM and PIN / numerical password, used space only.</summary>
	public class SystemVolumeController : WizardNodeControllerBase
	{
		private SystemPage page;
		private SystemViewModel vm;
		private IWizardNodeController _nextStep;
		private IWizardNodeController _nextButtonValue;
		public Dictionary<VolumeTypes, EncryptParameters> Data;

		public SystemVolumeController(Dictionary<VolumeTypes, EncryptParameters> data)
		{
			this.page = new SystemPage();
			this.Data = data;
			this.vm = new SystemViewModel();
			this.page.DataContext = this.vm;

			foreach (EncryptionMethods item in System.Enum.GetValues(typeof(EncryptionMethods)))
			{
				if (item != EncryptionMethods.GPO && item != EncryptionMethods.Unrecognized && !this.page.EncMethod_Combo.Items.Contains(item))
				{
					this.page.EncMethod_Combo.Items.Add(item);
				}
			}

			this.Page = this.page;
			this.vm.PropertyChanged += Vm_PropertyChanged;

			page.EncMethod_Combo.SelectedItem = EncryptionMethods.AES256;

			if (Data.ContainsKey(VolumeTypes.Os))
			{
				Data[VolumeTypes.Os].EncryptionMethod = EncryptionMethods.AES256;
				Data[VolumeTypes.Os].Protectors.Add(KeyProtectorTypes.Tpm);
				Data[VolumeTypes.Os].Protectors.Add(KeyProtectorTypes.NumericalPassword);
				Data[VolumeTypes.Os].UsedSpaceOnly = true;
			}
		}

		public override Boolean IsInputComplete
		{
			get
			{
				return this.IsValidInput();
			}
		}

		private Boolean IsValidInput()
		{
			return this.vm != null && (this.vm.Tpm_Checked || this.vm.NumPass_Checked || (this.vm.TpmPin_Checked && !string.IsNullOrEmpty(this.vm.Pin)));
		}

		private void UpdateNavigationState()
		{
			this._nextButtonValue = this.IsValidInput() ? _nextStep : null;

			OnPropertyChanged("Next");
			OnPropertyChanged("IsInputComplete");
		}

		private void Vm_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (Data.ContainsKey(VolumeTypes.Os))
			{
				if (e.PropertyName == "SelectedEncryptionMethod")
				{
					Data[VolumeTypes.Os].EncryptionMethod = vm.SelectedEncryptionMethod;
				}

				if (e.PropertyName == "Tpm_Checked" || e.PropertyName == "TpmPin_Checked" || e.PropertyName == "NumPass_Checked" || e.PropertyName == "Pin")
				{
					Data[VolumeTypes.Os].Protectors.Clear();
					if (vm.Tpm_Checked)
					{
						Data[VolumeTypes.Os].Protectors.Add(KeyProtectorTypes.Tpm);
					}

					if (vm.TpmPin_Checked)
					{
						Data[VolumeTypes.Os].Protectors.Add(KeyProtectorTypes.TpmAndPin);
						vm.PinEnabled = true;
					}
					else
					{
						vm.PinEnabled = false;
					}

					if (vm.NumPass_Checked)
					{
						Data[VolumeTypes.Os].Protectors.Add(KeyProtectorTypes.NumericalPassword);
					}

					Data[VolumeTypes.Os].Pin = vm.Pin;
				}

				if (e.PropertyName == "UsedSpaceOnly")
				{
					Data[VolumeTypes.Os].UsedSpaceOnly = vm.UsedSpaceOnly;
				}

				this.UpdateNavigationState();
			}
		}

		public override IWizardNodeController Next
		{
			get { return _nextButtonValue; }
			set
			{
				this._nextStep = value;
				this._nextButtonValue = value;
			}
		}
	}
}
