/*
 * Models a shell entry that adds BaseApplicationName and BaseUserModel to the usual path,
 * arguments, delay, window style and close behavior. Every setter raises PropertyChanged. The
 * setters that feed CalculatedDisplayName also raise it under that name. GetArguments passes
 * Arguments through unchanged, and Clone gives a copy with no subscribers.
 */
using System;
using System.ComponentModel;

namespace EvviBex.Models
{
	public class UwpShell : IShell, INotifyPropertyChanged
	{
		private string displayName;
		private string path;
		private string arguments;
		private int delay;
		private ShellReplacementData.WindowStyle windowStyle;
		private ApplicationCloseBehavior _closeBehavior;
		private string _baseApplicationName;
		private string _baseUserModel;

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
		/// A null or empty BaseApplicationName gives DisplayName alone. Otherwise, for example,
		/// BaseApplicationName Viewer and DisplayName Lobby give Viewer (Lobby).
		/// </summary>
		public string CalculatedDisplayName
		{
			get
			{
				if (String.IsNullOrEmpty(this.BaseApplicationName))
				{
					return this.DisplayName;
				}
				else
				{
					return this.BaseApplicationName + " (" + this.DisplayName + ")";
				}
			}
		}

		/// <summary>
		/// The path plays no part in CalculatedDisplayName here, so only Path is announced.
		/// </summary>
		public string Path
		{
			get { return this.path; }
			set
			{
				this.path = value;
				this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Path"));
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

		public String BaseApplicationName
		{
			get
			{
				return this._baseApplicationName;
			}

			set
			{
				this._baseApplicationName = value;
				this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("BaseApplicationName"));
				// Required because CalculatedDisplayName reads BaseApplicationName.
				this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("CalculatedDisplayName"));
			}
		}

		public String BaseUserModel
		{
			get
			{
				return this._baseUserModel;
			}

			set
			{
				this._baseUserModel = value;
				this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("BaseUserModel"));
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// MemberwiseClone copies every field, including the event. Clearing PropertyChanged keeps
		/// the original's handlers from being called by changes made to the copy.
		/// </summary>
		public IShell Clone()
		{
			var clone = this.MemberwiseClone() as UwpShell;
			clone.PropertyChanged = null;
			return clone;
		}

		/// <summary>
		/// Returns Arguments exactly as stored, so the result may be null.
		/// </summary>
		public String GetArguments()
		{
			return this.Arguments;
		}
	}
}
