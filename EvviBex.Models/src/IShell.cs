/*
 * Describes an application launched by shell replacement: path, start delay, window style, exit
 * behavior, arguments, and Clone to copy an entry.
 */
using System.ComponentModel;

namespace EvviBex.Models
{
	public interface IShell : INotifyPropertyChanged
	{
		string DisplayName { get; set; }

		string CalculatedDisplayName { get; }

		string Path { get; set; }

		int Delay { get; set; }

		ShellReplacementData.WindowStyle WindowStyle { get; set; }

		ApplicationCloseBehavior CloseBehavior { get; set; }

		string GetArguments();

		IShell Clone();

	}
}
