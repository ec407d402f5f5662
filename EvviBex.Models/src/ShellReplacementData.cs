/*
 * Serializable shell replacement settings: session switches plus a list of IShell entries and the
 * selected one. Both are typed as the interface, so each concrete shell class is declared as a
 * known type for the data contract serializer. A new shell class needs its own KnownType entry to
 * be written and read.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace EvviBex.Models
{
	[DataContract]
	[KnownType(typeof(GenericShell))]
	[KnownType(typeof(ExplorerShell))]
	[KnownType(typeof(InternetExplorerShell))]
	[KnownType(typeof(GoogleChromeShell))]
	[KnownType(typeof(GoogleChrome64BitShell))]
	[KnownType(typeof(MozillaFirefoxShell))]
	[KnownType(typeof(MicrosoftEdgeShell))]
	[KnownType(typeof(ObvilixEdgeShell))]
	[KnownType(typeof(UwpShell))]
	public class ShellReplacementData : IModelData
	{
		[DataMember]
		public Guid ModelType { get; set; } = Guid.Parse("596DAA35-A91B-4276-B9D5-F870E29C3B98");

		[DataMember]
		public Boolean StickyKeys { get; set; }

		[DataMember]
		public Boolean WaitForNetwork { get; set; }

		[DataMember]
		public Boolean TileWindows { get; set; }

		[DataMember]
		public Boolean RemoveWindowBorders { get; set; }

		[DataMember]
		public Boolean UseExplorer { get; set; }

		[DataMember]
		public IShell SelectedShell { get; set; }

		[DataMember]
		public IList<IShell> Shells { get; set; }

		/// <summary>
		/// Not serialized; only the in-memory instance carries it.
		/// </summary>
		[IgnoreDataMember]
		public List<string> UrlAllowList { get; set; } = new List<string>();

		[DataContract]
		public enum WindowStyle
		{
			[EnumMember]
			Normal,

			[EnumMember]
			Maximized,

			[EnumMember]
			Minimized,

			[EnumMember]
			Hidden
		}

		/// <summary>
		/// Shells starts as an empty list, while SelectedShell stays null until it is set.
		/// </summary>
		public ShellReplacementData()
		{
			this.Shells = new List<IShell>();
		}
	}
}
