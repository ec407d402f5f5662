/*
 * Backs the rerun-deployment window for a single device. RunAction starts a background thread
 * running RunActionBackground, which shows a wait message in both status texts and asks a new
 * client for the device's deployments. Each deployment is then sorted into TaskSequences or
 * Packages on the UI dispatcher. The two rerun commands each confirm with the user, send the
 * selected item's DeploymentID to RerunDeploymentForComputer, report the result in a message box
 * and clear their own status text. Every client call builds its Device from the same stored name
 * and IP, and each operation gets a fresh client from the factory.
 */
using System;
using System.Collections.ObjectModel;
using Obvilix.Windows.Input;
using Obvilix.Core.ConsoleExtension;
using Obvilix.Core.ConsoleExtension.Client;
using System.ComponentModel;
using System.Runtime.Serialization;
using Obvilix.RightClickTools.ConsoleExtension.Client;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.RerunAdvertisement
{
	public class Device_RerunAdvertisement_ViewModel : INotifyPropertyChanged
	{
		/// <summary>
		/// Together with Ip, this is set once in the constructor and copied into the Device of
		/// every client call.
		/// </summary>
		private string ComputerName;
		private string Ip;
		public Command RerunTaskSequence { get; set; }
		public Command RerunPackage { get; set; }
		/// <summary>
		/// Null until an item is selected; the rerun methods return early while their selection is
		/// null.
		/// </summary>
		public DeviceRerunTaskSequence SelectedTaskSequence { get; set; }
		public DeviceRerunPackage SelectedPackage { get; set; }

		private string _packageMessage;
		private string _taskSequenceMessage;

		public string PackageMessage
		{
			get
			{
				return this._packageMessage;
			}
			set
			{
				this._packageMessage = value;
				// PropertyChanged is raised on every assignment, even when the value is unchanged.
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("PackageMessage"));
			}
		}

		public string TaskSequenceMessage
		{
			get
			{
				return this._taskSequenceMessage;
			}
			set
			{
				this._taskSequenceMessage = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("TaskSequenceMessage"));
			}
		}

		public event EventHandler RequestClose;
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// The window's Context setter subscribes to this event and closes itself when it is
		/// raised.
		/// </summary>
		protected void OnRequestClose()
		{
			if (this.RequestClose != null)
				RequestClose(this, new EventArgs());
		}

		/// <summary>
		/// Still filled by RunActionBackground with every deployment whose IsTaskSequence is true.
		/// </summary>
		[Obsolete]
		public ObservableCollection<DeviceRerunTaskSequence> TaskSequences { get; set; } = new ObservableCollection<DeviceRerunTaskSequence>();
		public ObservableCollection<DeviceRerunPackage> Packages { get; set; } = new ObservableCollection<DeviceRerunPackage>();

		private IObvilixClientFactory _clientFactory;
		public Device_RerunAdvertisement_ViewModel(string computerName, string ip, IObvilixClientFactory clientFactory)
		{
			_clientFactory = clientFactory;
			this.ComputerName = computerName;
			this.Ip = ip;
			this.RerunTaskSequence = new Command(new Action(rerunTaskSequence), true);
			this.RerunPackage = new Command(new Action(rerunPackage), true);
		}

		public async void RunActionBackground()
		{
			// Both status texts are set before the client call, so both grids show the wait text
			// while deployments load.
			this.PackageMessage = "Please wait...";
			this.TaskSequenceMessage = "Please wait...";

			var client = _clientFactory.CreateClient();

			try
			{
				foreach (var advert in await client.GetDeploymentsForComputer(new Obvilix.RightClickTools.ConsoleExtension.Client.Device
				{
					ComputerName = this.ComputerName,
					IPAddress = this.Ip
				}))
				{
					// Adds go through the application dispatcher because this loop runs off the UI
					// thread, while the collections belong to the UI thread.
					System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
					{
						if (advert.IsTaskSequence)
							this.TaskSequences.Add(new DeviceRerunTaskSequence { DeploymentID = advert.DeploymentID, TaskSequenceID = advert.PackageID, TaskSequenceName = advert.Name });
						else
							this.Packages.Add(new DeviceRerunPackage { DeploymentID = advert.DeploymentID, PackageID = advert.PackageID, PackageName = advert.Name });
					}));
				}
			}
			catch (Exception exc)
			{
				// Items added before the error stay in the lists, and execution continues to clear
				// the status texts.
				System.Windows.MessageBox.Show(exc.Message, "Error", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
			}

			// Reached on both success and failure, so the wait text never stays behind.
			this.PackageMessage = "";
			this.TaskSequenceMessage = "";
		}

		public async void rerunTaskSequence()
		{
			if (this.SelectedTaskSequence == null)
				return;

			// Any answer other than Yes cancels before a client is created.
			if (System.Windows.MessageBox.Show("Do you want to run " + this.SelectedTaskSequence.TaskSequenceName + " on " + this.ComputerName + "?", "Are you sure?", System.Windows.MessageBoxButton.YesNo) != System.Windows.MessageBoxResult.Yes)
				return;

			this.TaskSequenceMessage = "Please wait, rerunning " + this.SelectedTaskSequence.TaskSequenceName;

			var client = _clientFactory.CreateClient();

			try
			{
				// Only the DeploymentID of the selection is sent; TaskSequenceID and the name are
				// used only for display.
				await client.RerunDeploymentForComputer(new Obvilix.RightClickTools.ConsoleExtension.Client.Device
				{
					ComputerName = this.ComputerName,
					IPAddress = this.Ip
				}, SelectedTaskSequence.DeploymentID);

				System.Windows.MessageBox.Show("Successfully reran task sequence on " + this.ComputerName + "!");
			}
			catch (Exception exc)
			{
				System.Windows.MessageBox.Show("Error running task sequence on " + this.ComputerName + "! Error message:" + Environment.NewLine + exc.Message, "Error!", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
			}

			// Clears only the task sequence status; PackageMessage is untouched.
			this.TaskSequenceMessage = "";
		}

		/// <summary>
		/// Mirrors rerunTaskSequence but uses SelectedPackage and PackageMessage.
		/// </summary>
		public async void rerunPackage()
		{
			if (this.SelectedPackage == null)
				return;

			if (System.Windows.MessageBox.Show("Do you want to run " + this.SelectedPackage.PackageName + " on " + this.ComputerName + "?", "Are you sure?", System.Windows.MessageBoxButton.YesNo) != System.Windows.MessageBoxResult.Yes)
				return;

			this.PackageMessage = "Please wait, rerunning " + this.SelectedPackage.PackageName;

			var client = _clientFactory.CreateClient();

			try
			{
				await client.RerunDeploymentForComputer(new Obvilix.RightClickTools.ConsoleExtension.Client.Device
				{
					ComputerName = this.ComputerName,
					IPAddress = this.Ip
				}, SelectedPackage.DeploymentID);

				System.Windows.MessageBox.Show("Successfully reran package on " + this.ComputerName + "!");
			}
			catch (Exception exc)
			{
				System.Windows.MessageBox.Show("Error running package on " + this.ComputerName + "! Error message:" + Environment.NewLine + exc.Message, "Error!", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
			}

			this.PackageMessage = "";
		}

		public void RunAction()
		{
			// Because IsBackground is true, this thread does not keep the process alive on exit.
			// Since RunActionBackground is async void, the thread carries its work only until the
			// first await.
			new System.Threading.Thread(new System.Threading.ThreadStart(this.RunActionBackground))
			{
				IsBackground = true
			}.Start();
		}

		/// <summary>
		/// A task sequence grid row; its DisplayName attributes supply the column headers read by
		/// the window's GetPropertyDisplayName.
		/// </summary>
		public class DeviceRerunTaskSequence
		{
			[DataMember, DisplayName("Task Sequence Name")]
			public string TaskSequenceName { get; set; }
			[DataMember, DisplayName("Task Sequence ID")]
			public string TaskSequenceID { get; set; }
			[DataMember, DisplayName("Deployment ID")]
			public string DeploymentID { get; set; }
		}

		/// <summary>
		/// A package grid row, with headers supplied in the same way.
		/// </summary>
		public class DeviceRerunPackage
		{
			[DataMember, DisplayName("Package Name")]
			public string PackageName { get; set; }
			[DataMember, DisplayName("Package ID")]
			public string PackageID { get; set; }
			[DataMember, DisplayName("Deployment ID")]
			public string DeploymentID { get; set; }
		}
	}
}
