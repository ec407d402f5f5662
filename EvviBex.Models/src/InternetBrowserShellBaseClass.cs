/*
 * Holds the settings shared by every browser shell: launch page, kiosk and private flags, a URL
 * allow list, and the common shell fields. Each subclass sets its own Path and DisplayName in its
 * constructor. It also declares which features it supports and turns these settings into a command
 * line in GetArguments. Setters raise PropertyChanged; LaunchPage also announces
 * CalculatedDisplayName, because that value is built from it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace EvviBex.Models
{
	public abstract class InternetBrowserShellBaseClass : IInternetBrowserShell, INotifyPropertyChanged
	{
		private string displayName;
		private string path;
		private int delay;
		private ShellReplacementData.WindowStyle windowStyle;
		private ApplicationCloseBehavior _closeBehavior;
		private bool kioskMode;
		private string launchPage;
		private bool privateMode;

		/// <summary>
		/// Subclasses that return false here also ignore KioskMode when they build their arguments.
		/// </summary>
		public abstract bool KioskModeSupported { get; }
		public abstract bool AllowListSupported { get; }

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

		public string CalculatedDisplayName
		{
			get
			{
				// With LaunchPage null or empty the result is DisplayName alone. Otherwise, for
				// example, DisplayName Browser and LaunchPage home give Browser (home).
				if (string.IsNullOrEmpty(this.LaunchPage))
				{
					return this.DisplayName;
				}
				else
				{
					return this.DisplayName + " (" + this.LaunchPage + ")";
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

		public bool KioskMode
		{
			get { return this.kioskMode; }
			set
			{
				this.kioskMode = value;
				this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("KioskMode"));
			}
		}

		public string LaunchPage
		{
			get { return this.launchPage; }
			set
			{
				this.launchPage = value;
				this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("LaunchPage"));
				this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("CalculatedDisplayName"));
			}
		}

		public bool PrivateMode
		{
			get { return this.privateMode; }
			set
			{
				this.privateMode = value;
				this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("PrivateMode"));
			}
		}

		public virtual IShell Clone()
		{
			// MemberwiseClone shares reference fields. The event list is cleared so the original's
			// subscribers do not hear the copy's changes. The allow list is copied so that edits
			// to one instance's list do not show in the other, and a null list stays null.
			var clone = (InternetBrowserShellBaseClass)this.MemberwiseClone();
			clone.PropertyChanged = null;
			clone.InternetUrlAllowList = this.InternetUrlAllowList == null ? null : new List<string>(this.InternetUrlAllowList);
			return clone;
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public abstract string GetArguments();

		/// <summary>
		/// Excluded from data contract serialization. It can be set to null, so the subclasses
		/// check for null before reading it.
		/// </summary>
		[IgnoreDataMember]
		public List<string> InternetUrlAllowList { get; set; } = new List<string>();
	}
}
