/*
 * Drives the first page of an encryption wizard, where the user picks which volume types to
 * encrypt. Each of the three types maps by name to its own options controller. Those controllers
 * and the summary controller all share one Data dictionary of encryption parameters. Whenever a
 * type's Selected flag changes, the page relinks the wizard chain so only selected types appear,
 * in System, Fixed Disk, Removable Disk order, followed by the summary.
 */
using Obvilix.WPF.Wizard;
using Obvilix.RightClickTools.Plugins.BitLocker.Abstractions;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.Specialized;
using Obvilix.Core.ConsoleExtension.Plugin;
using System.Windows.Controls;
using System;

namespace Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.BitLocker
{
	public class EncryptPageController : Obvilix.WPF.Wizard.WizardNodeControllerBase
	{
		/// <summary>
		/// Keys must equal the VolumeTypes names added below, because Item_PropertyChanged indexes
		/// this dictionary by those names and would throw on a mismatch.
		/// </summary>
		private Dictionary<String, WizardNodeControllerBase> Nodes = new Dictionary<String, WizardNodeControllerBase>();
		private Dictionary<String, EncryptPageViewModel.VolumeTypes> itemsDict = new Dictionary<String, EncryptPageViewModel.VolumeTypes>();
		private EncryptPageViewModel vm;
		private WizardNodeControllerBase summaryController;
		public Dictionary<VolumeTypes, EncryptParameters> Data;
		private IWizardNodeController _next;

		public EncryptPageController(Boolean systemVols, Boolean fixedVols, Boolean removableVols, Dictionary<VolumeTypes, EncryptParameters> data, IPluginServiceProvider serviceProvider, string smsProvider, string siteCode)
		{
			FinishText = "Encrypt";
			this.Page = new EncryptPage();

			this.vm = new EncryptPageViewModel();
			this.Page.DataContext = vm;

			// Subscribed before the three items are added, so each added item gets its
			// PropertyChanged handler.
			vm.Items.CollectionChanged += Items_CollectionChanged;

			this.Data = data;
			var sc = new SystemVolumeController(data);
			sc.FinishText = "Encrypt";
			var fc = new FixedVolumeController(data);
			fc.FinishText = "Encrypt";
			var rc = new RemovableVolumeController(data);
			rc.FinishText = "Encrypt";
			summaryController = new SummaryController(data, serviceProvider, smsProvider, siteCode);
			summaryController.FinishText = "Encrypt";

			Nodes.Add("System", sc);
			Nodes.Add("Fixed Disk", fc);
			Nodes.Add("Removable Disk", rc);

			// A type whose flag is false starts both unselected and not enabled.
			var systemType = new EncryptPageViewModel.VolumeTypes { Name = "System", Selected = systemVols, Enabled = systemVols};
			this.vm.Items.Add(systemType);
			this.itemsDict.Add(systemType.Name, systemType);

			var fixedType = new EncryptPageViewModel.VolumeTypes { Name = "Fixed Disk", Selected = fixedVols, Enabled = fixedVols };
			this.vm.Items.Add(fixedType);
			this.itemsDict.Add(fixedType.Name, fixedType);

			var removableType = new EncryptPageViewModel.VolumeTypes { Name = "Removable Disk", Selected = removableVols,Enabled = removableVols };
			this.vm.Items.Add(removableType);
			this.itemsDict.Add(removableType.Name, removableType);

			// Builds the initial chain once. Selected was set in each initializer before the item
			// was hooked up, so no change event has fired.
			this.Item_PropertyChanged(systemType, new PropertyChangedEventArgs("Selected"));
		}

		private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			foreach (EncryptPageViewModel.VolumeTypes item in e.NewItems)
			{
				item.PropertyChanged += Item_PropertyChanged;
			}
		}

		private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "Selected")
			{

				// Walks the items in order, linking each selected node after the current tail c; n
				// ends as the last selected node, or this page if none is selected. Example: with
				// System and Removable Disk selected, the chain is this, System, Removable Disk,
				// summary, and Fixed Disk is left out.
				WizardNodeControllerBase c = this;
				c.Next = null;

				WizardNodeControllerBase n = this;
				foreach (EncryptPageViewModel.VolumeTypes item in this.vm.Items)
				{
					if (item.Selected)
					{
						c.Next = this.Nodes[item.Name];
						c.Next.Previous = c;
						c = this.Nodes[item.Name];

						if (c != this)
						{
							// Intermediate nodes lose Finish; after the loop, only the final c
							// gets this page's Finish back.
							c.Finish = null;
						}

						n = this.Nodes[item.Name];
					}
					else
					{
						c.Next = null;
					}
				}

				n.Next = summaryController;
				summaryController.Previous = n;
				c.Finish = this.Finish;
				this.OnPropertyChanged("IsInputComplete");
			}
		}


		/// <summary>
		/// True once at least one volume type is selected.
		/// </summary>
		public override Boolean IsInputComplete
		{
			get
			{
				foreach (EncryptPageViewModel.VolumeTypes item in this.vm.Items)
				{
					if (item.Selected)
					{
						return true;
					}
				}

				return false;
			}
		}

		public override IWizardNodeController Next
		{
			get { return _next; }
			set { _next = value; }
		}
	}
}

namespace Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.BitLocker
{
	public partial class EncryptPage : System.Windows.Controls.Page
	{
		public EncryptPage()
		{
			InitializeComponent();
		}
	}
}
