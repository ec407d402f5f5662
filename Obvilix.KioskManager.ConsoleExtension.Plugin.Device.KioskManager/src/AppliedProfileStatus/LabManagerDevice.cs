/*
 * Plain data holder for one device: its name, state, applied profile name and date as strings,
 * plus the profile's items.
 */
using System.Collections.ObjectModel;
using EvviBex.Node.Base;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.KioskManager.AppliedProfileStatus
{
	public class LabManagerDevice
	{
		public string Name { get; set; }
		public string State { get; set; }
		public string ProfileName { get; set; }
		public string DateApplied { get; set; }
		/// <summary>
		/// Starts as an empty collection, so readers need no null check unless a caller assigns
		/// null; adds and removes raise change notifications for bound views.
		/// </summary>
		public ObservableCollection<IConfiguratorController> ProfileItems { get; set; } = new ObservableCollection<IConfiguratorController>();
	}
}
