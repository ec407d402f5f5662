/*
 * Holds the objects behind a software update dashboard. A SoftwareUpdatesDto row combines a
 * device, an update group, an update and the kind of data it carries. Devices and updates point at
 * each other through MissingUpdates, InstalledUpdates and DevicesMissing. Display strings are
 * computed on every read from enum values through extension methods, and the Command properties
 * carry the actions that can be triggered from a row.
 */
#region using

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Obvilix.RightClickTools.Common.Extensions;
using Obvilix.Windows.Input;

#endregion

namespace Obvilix.RightClickTools.Dto.DashboardResults
{
	public class SoftwareUpdatesDto
	{
		#region Device Specific

		public ISoftwareUpdateDevice SoftwareUpdateDevice { get; set; }

		#endregion
		public SoftwareUpdateGroup SoftwareUpdateGroup { get; set; }
		public SoftwareUpdate SoftwareUpdate { get; set; }
		public SoftwareUpdateDataType SoftwareUpdateDataType { get; set; }
	}

	public class SoftwareUpdateDevice : ISoftwareUpdateDevice
	{

	
		/// <summary>
		/// Device Resource ID
		/// </summary>
		public uint ID { get; set; }
		public string Name { get; set; }
		public string IpAddress { get; set; }
		/// <summary>
		/// Compliant and Unknown are read from DeviceCompliance and not stored; for any other
		/// compliance state both are false.
		/// </summary>
		public bool Compliant => DeviceCompliance == DeviceCompliance.Compliant;
		public bool Unknown => DeviceCompliance == DeviceCompliance.Unknown;
		public uint Client { get; set; }
		public string Domain { get; set; }
		public DeviceCompliance DeviceCompliance { get; set; }

		public string State => DeviceCompliance.GetDisplayName();
		public string ClientDisplay => Client.ToString();

		/// <summary>
		/// FilteredMissingUpdates is an ObservableCollection so bound views see additions and
		/// removals. It is a separate collection from MissingUpdates, and nothing here keeps the
		/// two in step.
		/// </summary>
		public ObservableCollection<SoftwareUpdate> FilteredMissingUpdates { get; set; } = new ObservableCollection<SoftwareUpdate>();
		public ICollection<SoftwareUpdate> MissingUpdates { get; set; } = new List<SoftwareUpdate>();
		public ICollection<SoftwareUpdate> InstalledUpdates { get; set; } = new List<SoftwareUpdate>();
	}

	public class SoftwareUpdateGroup
	{
		public uint CI_ID { get; set; }
		public string Name { get; set; }

		/// <summary>
		/// Update IDs are held in a HashSet, so adding the same ID twice keeps one copy.
		/// </summary>
		public HashSet<uint> Updates { get; set; } = new HashSet<uint>();
		public bool IsChecked { get; set; }

		[SuppressMessage("ReSharper", "UnusedAutoPropertyAccessor.Global")]
		public Command Refresh { get; set; }
	}

	public class SoftwareUpdate : ISoftwareUpdateObject
	{
		public uint ID { get; set; }
		public string Name { get; set; }
		public bool? Deployed { get; set; }
		public UpdateClassification Classification { get; set; }
		public string ClassificationDisplay => Classification.GetDisplayName();
		public DateTime DateCreated { get; set; }

		/// <summary>
		/// Uses a fixed year-month-day "T" hours-minutes-seconds pattern with no fractional seconds
		/// or time zone, so the text sorts in date order.
		/// </summary>
		public string DateCreatedDisplay => this.DateCreated.ToString("yyyy-MM-ddTHH:mm:ss");
		public string KBArticle { get; set; }
		public string ReleaseNotes { get; set; }

		public Command RunAction { get; set; }
		public Command SelectionChanged { get; set; }

		public ICollection<ISoftwareUpdateDevice> DevicesMissing { get; set; } = new List<ISoftwareUpdateDevice>();
	}

	public class Classifications
	{
		/// <summary>
		/// ID is the enum's numeric value as text, so a value of 3 gives "3". Checked starts true,
		/// so every new classification begins selected.
		/// </summary>
		public string ID => ((int)UpdateState).ToString();
		public string Name => UpdateState.GetDescription();
		public UpdateClassification UpdateState { get; set; }
		public ClientSideFilterType ClientSideFilterType { get; set; }
		public bool Checked { get; set; } = true;
	}
}
