/*
 * Collects encryption options for fixed volumes and writes them into the Fixed entry of the shared
 * Data dictionary. The constructor fills the method list, picks AES256 and seeds Data with
 * defaults. Later view model changes are copied into that entry. Next is gated: it returns null
 * while the protector choice is incomplete, and the stored next step comes back once input is
 * valid again.
 */
using Obvilix.WPF.Wizard;
using Obvilix.RightClickTools.Plugins.BitLocker.Abstractions;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.Win32;
using System;

namespace Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.BitLocker
{
	public class FixedVolumeController : WizardNodeControllerBase
	{
		private FixedPage page;
		private FixedViewModel vm;
		private IWizardNodeController _nextStep;
		private IWizardNodeController _nextButtonValue;
		public Dictionary<VolumeTypes, EncryptParameters> Data;


		public FixedVolumeController(Dictionary<VolumeTypes, EncryptParameters> data)
		{
			this.page = new FixedPage();
			this.Data = data;
			this.vm = new FixedViewModel();
			this.page.DataContext = this.vm;

			// Offers every EncryptionMethods value except GPO and NotSet.
			foreach (EncryptionMethods item in System.Enum.GetValues(typeof(EncryptionMethods)))
			{
				if (item != EncryptionMethods.GPO && item != EncryptionMethods.NotSet)
				{
					this.page.EncMethod_Combo.Items.Add(item);
				}
			}

			this.Page = this.page;
			this.vm.PropertyChanged += Vm_PropertyChanged;

			page.EncMethod_Combo.SelectedItem = EncryptionMethods.AES256;
			vm.Passphrase = String.Empty;

			// Defaults are written only if the Fixed entry exists: AES256, a numerical password
			// protector, an empty passphrase and used-space-only encryption.
			if (Data.ContainsKey(VolumeTypes.Fixed))
			{
				Data[VolumeTypes.Fixed].EncryptionMethod = EncryptionMethods.AES256;
				Data[VolumeTypes.Fixed].Protectors.Add(KeyProtectorTypes.NumericalPassword);
				Data[VolumeTypes.Fixed].Passphrase = String.Empty;
				Data[VolumeTypes.Fixed].UsedSpaceOnly = true;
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
			// Needs at least one protector checked and, when passphrase is checked, a non-empty
			// passphrase. For example, passphrase checked with an empty box fails, and Next
			// becomes null.
			return this.vm != null && (this.vm.NumPass_Checked || this.vm.Passphrase_Checked)
				&& (!this.vm.Passphrase_Checked || !String.IsNullOrEmpty(this.vm.Passphrase));
		}

		private void UpdateNavigationState()
		{
			if (this.IsValidInput())
			{
				this._nextButtonValue = _nextStep;
			}
			else
			{
				this._nextButtonValue = null;
			}

			OnPropertyChanged("Next");
			OnPropertyChanged("IsInputComplete");
		}

		private void Vm_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{

			// Without a Fixed entry nothing is copied and navigation is not refreshed.
			if (Data.ContainsKey(VolumeTypes.Fixed))
			{

				if (e.PropertyName == "SelectedEncryptionMethod")
				{
					Data[VolumeTypes.Fixed].EncryptionMethod = vm.SelectedEncryptionMethod;
				}

				if (e.PropertyName == "Passphrase_Checked" || e.PropertyName == "NumPass_Checked" || e.PropertyName == "Passphrase")
				{

					// The protector list is rebuilt from both check boxes on each change, so
					// unchecking one drops it instead of leaving a stale entry.
					Data[VolumeTypes.Fixed].Protectors.Clear();
					if (vm.NumPass_Checked)
					{
						Data[VolumeTypes.Fixed].Protectors.Add(KeyProtectorTypes.NumericalPassword);
					}

					if (vm.Passphrase_Checked)
					{
						Data[VolumeTypes.Fixed].Protectors.Add(KeyProtectorTypes.Passphrase);
						vm.PassphraseEnabled = true;
					}
					else
					{
						vm.PassphraseEnabled = false;
					}

					Data[VolumeTypes.Fixed].Passphrase = vm.Passphrase;
				}

				if (e.PropertyName == "UsedSpaceOnly")
				{
					Data[VolumeTypes.Fixed].UsedSpaceOnly = vm.UsedSpaceOnly;
				}

				this.UpdateNavigationState();
			}
		}

		/// <summary>
		/// The setter keeps the real next step in _nextStep, so UpdateNavigationState can restore
		/// it after hiding it.
		/// </summary>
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

namespace Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.BitLocker
{
	public partial class FixedPage : System.Windows.Controls.Page
	{
		public FixedPage()
		{
			InitializeComponent();
		}
	}
}
