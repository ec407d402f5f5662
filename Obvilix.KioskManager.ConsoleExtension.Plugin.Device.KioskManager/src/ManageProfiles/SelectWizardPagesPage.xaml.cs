using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using EvviBex.Node.Base;
using EvviBex.Plugins.Base;
using Microsoft.Extensions.Logging;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.KioskManager.ManageProfiles {

	/// <summary>
	/// Wizard page for selecting which pages to show in the profile wizard
	/// </summary>
	public partial class SelectWizardPagesPage : Page {

		/// <summary>
		/// One node page: the node's own view (LoadUI) and whether its data goes into the profile.
		/// </summary>
		public class WizardPage {
			public string Name { get; set; }
			public bool IsSelected { get; set; }
			public IConfiguratorController Node { get; set; }
		}

		public IList<WizardPage> Pages { get; } = new List<WizardPage>();

		public SelectWizardPagesPage() {
			InitializeComponent();
		}

		/// <summary>
		/// Loads the EvviBex.Node.* plug-ins beside this assembly and shows a fresh instance of each node's view.
		/// </summary>
		public SelectWizardPagesPage(ILogger logger) : this() {
			var folder = Path.GetDirectoryName(typeof(SelectWizardPagesPage).Assembly.Location);
			foreach (var file in Directory.GetFiles(folder, "EvviBex.Node.*.dll")) {
				WizardNodeLoader.LoadWizardNodesFromFile(file, logger);
			}

			foreach (var registered in WizardNodeLoader.Get().OrderBy(n => n.ToString())) {
				var node = (IConfiguratorController)Activator.CreateInstance(registered.GetType());
				node.LoadUI();
				Pages.Add(new WizardPage { Name = node.ToString(), Node = node });
			}

			DataContext = this;
		}

		/// <summary>
		/// Shows the page in a dialog; true when the user saved.
		/// </summary>
		public bool? ShowDialog() {
			var window = new Window {
				Title = "Kiosk Manager - New Profile",
				Content = this,
				Width = 900,
				Height = 650,
				WindowStartupLocation = WindowStartupLocation.CenterScreen
			};
			return window.ShowDialog();
		}

		/// <summary>
		/// The profile XML made of the selected nodes' data.
		/// </summary>
		public string GetProfile() {
			return KioskProfileXml.FromModels(Pages.Where(p => p.IsSelected).Select(p => p.Node.SaveModelData()));
		}

		private void Save_Click(object sender, RoutedEventArgs e) {
			Window.GetWindow(this).DialogResult = true;
		}
	}
}
