using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Reflection;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.RerunAdvertisement
{
	/// <summary>
	/// Interaction logic for Device_RerunAdvertisement.xaml
	/// </summary>
	public partial class Device_RerunAdvertisement : Window
	{
		private Device_RerunAdvertisement_ViewModel _context;
		public Device_RerunAdvertisement_ViewModel Context
		{
			get { return _context; }
			set
			{
				// Unhooks the previous view model so it can no longer close this window after
				// being replaced.
				if (_context != null)
					this._context.RequestClose -= _context_RequestClose;

				this._context = value;
				// DataContext is assigned even when value is null, which clears the bindings.
				this.DataContext = _context;

				if (this._context != null)
					this._context.RequestClose += _context_RequestClose;
			}
		}
		private void _context_RequestClose(object sender, EventArgs e)
		{
			this.Close();
		}

		public Device_RerunAdvertisement()
		{
			InitializeComponent();
		}

		/// <summary>
		/// If no display name is found, the column keeps its default header, which is the property
		/// name.
		/// </summary>
		private void DataGrid_AutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
		{
			var dn = GetPropertyDisplayName(e.PropertyDescriptor);
			if (!string.IsNullOrEmpty(dn))
			{
				e.Column.Header = dn;
			}
		}

		/// <summary>
		/// Handles a PropertyDescriptor or a PropertyInfo and returns an empty string for anything
		/// else; for example, PackageName on DeviceRerunPackage yields "Package Name".
		/// </summary>
		private static string GetPropertyDisplayName(object descriptor)
		{
			PropertyDescriptor pd = descriptor as PropertyDescriptor;

			if (pd != null)
			{
				// Check for DisplayName attribute and set the column header accordingly
				DisplayNameAttribute displayName = pd.Attributes[typeof(DisplayNameAttribute)] as DisplayNameAttribute;

				// Skips the default attribute instance so only an explicitly declared name
				// replaces the header.
				if (displayName != null && displayName != DisplayNameAttribute.Default)
				{
					return displayName.DisplayName;
				}

			}
			else
			{
				PropertyInfo pi = descriptor as PropertyInfo;

				if (pi != null)
				{
					// Check for DisplayName attribute and set the column header accordingly
					Object[] attributes = pi.GetCustomAttributes(typeof(DisplayNameAttribute), true);
					// Inherited attributes are included, and the first DisplayNameAttribute found
					// wins.
					for (int i = 0; i < attributes.Length; ++i)
					{
						DisplayNameAttribute displayName = attributes[i] as DisplayNameAttribute;
						if (displayName != null && displayName != DisplayNameAttribute.Default)
						{
							return displayName.DisplayName;
						}
					}
				}
			}

			return string.Empty;
		}
	}
}
