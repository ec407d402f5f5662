/*
 * Models a shell program set up by the user, whose Path and Arguments are passed on as given.
 * Every setter raises PropertyChanged for bindings. CalculatedDisplayName is derived from both
 * Path and DisplayName, so the setters of both also announce it. Clone copies the settings into a
 * fresh instance.
 */
using System;
using System.ComponentModel;

namespace EvviBex.Models
{
	public class GenericShell : IShell, INotifyPropertyChanged
	{
		private string displayName;
		private string path;
		private string arguments;
		private int delay;
		private ShellReplacementData.WindowStyle windowStyle;
		private ApplicationCloseBehavior _closeBehavior;

		public string DisplayName
		{
			get { return this.displayName; }
			set
			{
				this.displayName = value;
				this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("DisplayName"));
				this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("CalculatedDisplayName"));
			}
		}

		/// <summary>
		/// Falls back to DisplayName when Path is null or empty. Otherwise it joins the file name
		/// without its extension and the display name: for example, Path C:\Tools\kiosk.exe with
		/// DisplayName Main gives kiosk (Main).
		/// </summary>
		public string CalculatedDisplayName
		{
			get
			{
				if (String.IsNullOrEmpty(this.Path))
				{
					return this.DisplayName;
				}
				else
				{
					return System.IO.Path.GetFileNameWithoutExtension(this.Path) + " (" + this.DisplayName + ")";
				}
			}
		}

		public string Path
		{
			get { return this.path; }
			set
			{
				this.path = value;
				this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Path"));
				// Needed because CalculatedDisplayName reads Path.
				this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("CalculatedDisplayName"));
			}
		}

		public string Arguments
		{
			get { return this.arguments; }
			set
			{
				this.arguments = value;
				this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Arguments"));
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

		public String GetArguments()
		{
			return this.Arguments;
		}

		/// <summary>
		/// The copy is filled through the public setters. Its PropertyChanged has no handlers yet,
		/// so no events fire, and the original's subscribers are not carried over.
		/// </summary>
		public IShell Clone()
		{
			return new GenericShell
			{
				Arguments = this.Arguments,
				Delay = this.Delay,
				DisplayName = this.DisplayName,
				Path = this.Path,
				WindowStyle = this.WindowStyle,
				CloseBehavior = this.CloseBehavior
			};
		}
	}
}
