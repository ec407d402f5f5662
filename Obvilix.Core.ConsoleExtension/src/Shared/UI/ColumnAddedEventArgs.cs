/*
 * Event data for an added column: its binding string, its name and its index position.
 */
using System;

namespace Obvilix.Core.ConsoleExtension.Shared.UI
{
	public class ColumnAddedEventArgs : EventArgs
	{
		public string Binding { get; set; }

		public string ColumnName { get; set; }

		public int Index { get; set; }
	}
}
