/*
 * Models a shell entry that starts with Path set to explorer.exe and DisplayName set to Explorer.
 * Each edit is reported through PropertyChanged so that a bound view can refresh. The shell takes
 * no launch arguments.
 */
using System;
using System.ComponentModel;

namespace EvviBex.Models
{
	public class ExplorerShell : IShell, INotifyPropertyChanged
	{
		private string displayName;
		private string path;
		private int delay;
		private ShellReplacementData.WindowStyle windowStyle;
		private ApplicationCloseBehavior _closeBehavior;

		public ExplorerShell()
		{
			// The constructor goes through the property setters, but no handler can be attached
			// yet, so the null-conditional invokes do nothing here.
			this.Path = "explorer.exe";
			this.DisplayName = "Explorer";
		}

		public string DisplayName
		{
			get { return this.displayName; }
			set
			{
				this.displayName = value;
				// CalculatedDisplayName only mirrors DisplayName, so a view bound to it must also
				// be told that it changed.
				this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("DisplayName"));
				this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("CalculatedDisplayName"));
			}
		}

		public string CalculatedDisplayName
		{
			get
			{
				return this.DisplayName;
			}
		}

		public string Path
		{
			get { return this.path; }
			set
			{
				this.path = value;
				this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Path"));
			}
		}

		public int Delay
		{
			get { return this.delay; }
			set
			{
				this.delay = value;
				this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Delay"));
			}
		}

		public ShellReplacementData.WindowStyle WindowStyle
		{
			get { return this.windowStyle; }
			set
			{
				this.windowStyle = value;
				this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("WindowStyle"));
			}
		}

		public ApplicationCloseBehavior CloseBehavior
		{
			get
			{
				return this._closeBehavior;
			}

			set
			{
				this._closeBehavior = value;
				this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("CloseBehavior"));
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Always the empty string, whatever the other settings hold.
		/// </summary>
		public String GetArguments()
		{
			return "";
		}

		public IShell Clone()
		{
			return this.MemberwiseClone() as ExplorerShell;
		}
	}
}
