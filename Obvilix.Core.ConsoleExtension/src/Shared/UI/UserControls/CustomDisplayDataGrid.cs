using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.ConsoleExtension.Shared.UI.UserControls;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Documents;
using System.Windows.Media;
using System.Linq;
using Obvilix.Core.ConsoleExtension.Entry;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Shared.UI.ObvilixMessageBox;
using System.Windows.Data;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.UserControls
{
	public class CustomDisplayDataGrid : DataGrid
	{
		#region properties
		/// <summary>
		/// Defaults to true, so the filtering applies unless it is turned off.
		/// </summary>
		public static readonly DependencyProperty UseCustomDisplayAttributeProperty =
			DependencyProperty.Register(nameof(UseCustomDisplayAttribute), typeof(bool), typeof(CustomDisplayDataGrid), new PropertyMetadata(true, UseCustomDisplayAttributePropertyChanged));

		public bool UseCustomDisplayAttribute
		{
			get
			{
				return (bool)GetValue(UseCustomDisplayAttributeProperty);
			}
			set
			{
				SetValue(UseCustomDisplayAttributeProperty, value);
			}
		}

		#endregion

		#region Overrides

		protected override void OnInitialized(EventArgs e)
		{
			base.OnInitialized(e);
			if (UseCustomDisplayAttribute)
			{
				AutoGeneratingColumn += CustomDisplayDataGrid_AutoGeneratingColumn;
			}
		}

		#endregion

		#region Static Event Methods

		/// <summary>
		/// Runs only on a real value change; setting true adds the handler and setting false
		/// removes it.
		/// </summary>
		private static void UseCustomDisplayAttributePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if (!(d is CustomDisplayDataGrid cdDataGrid)) return;

			if (e.NewValue is bool boolNewValue && boolNewValue == true)
			{
				cdDataGrid.AutoGeneratingColumn += cdDataGrid.CustomDisplayDataGrid_AutoGeneratingColumn;
			}
			else
			{
				cdDataGrid.AutoGeneratingColumn -= cdDataGrid.CustomDisplayDataGrid_AutoGeneratingColumn;
			}
		}

		#endregion

		#region Events

		private void CustomDisplayDataGrid_AutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
		{
			ColumnDisplayAttribute columnDisplayAttribute = null;

			// Use ComponentModel for columns from AD or DataTables, Reflection seemed only to work for standard classes.  Try both in case the user didn't use the display property impl object.
			if (e.PropertyDescriptor is PropertyDescriptor propertyDescriptor)
			{
				columnDisplayAttribute = propertyDescriptor.Attributes[typeof(ColumnDisplayAttribute)] as ColumnDisplayAttribute;
			}
			else if (e.PropertyDescriptor is PropertyInfo propertyInfo)
			{
				columnDisplayAttribute = propertyInfo.GetCustomAttributes(typeof(ColumnDisplayAttribute), true).OfType<ColumnDisplayAttribute>().FirstOrDefault();
			}

			if (columnDisplayAttribute == null)
			{
				// Properties without the attribute get no column at all, so columns must be opted
				// in.
				e.Cancel = true;
				return;
			}

			if (e.PropertyType == typeof(ClickableUri))
			{
				// Binds the link target to the property's Uri member and the visible text to its
				// DisplayText member.
				var hyperlinkColumn = new DataGridHyperlinkColumn
				{
					Binding = new Binding($"{e.PropertyName}.Uri"),
					ContentBinding = new Binding($"{e.PropertyName}.DisplayText"),
				};
				Style elementStyle = new Style(typeof(TextBlock));
				// The EventSetter routes each cell's hyperlink navigation to
				// Hyperlink_RequestNavigate.
				elementStyle.Setters.Add(new EventSetter(Hyperlink.RequestNavigateEvent, new RequestNavigateEventHandler(Hyperlink_RequestNavigate)));
				hyperlinkColumn.ElementStyle = elementStyle;
				e.Column = hyperlinkColumn;
			}
			else if (typeof(ImageSource).IsAssignableFrom(e.PropertyType))
			{
				DataTemplate dataTemplate = new DataTemplate();
				FrameworkElementFactory factory = new FrameworkElementFactory(typeof(Image));
				factory.SetBinding(Image.SourceProperty, new Binding(e.PropertyName));
				factory.SetValue(Image.WidthProperty, 20D);
				factory.SetValue(Image.HeightProperty, 20D);
				dataTemplate.VisualTree = factory;
				// A 40 minimum width keeps room for the 20-pixel image.
				DataGridTemplateColumn column = new DataGridTemplateColumn
				{
					CellTemplate = dataTemplate,
					MinWidth = 40
				};
				column.CellTemplate = dataTemplate;
				e.Column = column;
			}

			if (!string.IsNullOrEmpty(columnDisplayAttribute.DisplayName))
			{
				e.Column.Header = columnDisplayAttribute.DisplayName;
			}

			// Image columns keep their default width. Strings such as "Auto", "*", "2*" or "120"
			// are converted, and any string the converter rejects leaves the default width.
			if (!string.IsNullOrEmpty(columnDisplayAttribute.Width) && !typeof(ImageSource).IsAssignableFrom(e.PropertyType))
			{
				try
				{
					var widthConverter = new DataGridLengthConverter();
					e.Column.Width = (DataGridLength)widthConverter.ConvertFromString(columnDisplayAttribute.Width);
				}
				catch
				{
					// ignored, use DataGrid defaults
				}
			}

			if (!string.IsNullOrWhiteSpace(columnDisplayAttribute.SortBy))
			{
				// The trimmed SortBy value names the member sorting uses in place of the displayed
				// property.
				e.Column.SortMemberPath = columnDisplayAttribute.SortBy.Trim();
			}

			if (!e.Column.CanUserSort)
			{
				var type = e.PropertyType;
				// Enables sorting for generic types whose first type argument is comparable. For
				// example, int? is Nullable<int>, int implements IComparable, so its column
				// becomes sortable.
				if (type.IsGenericType && typeof(IComparable).IsAssignableFrom(type.GetGenericArguments()[0]))
				{
					e.Column.CanUserSort = true;
				}
			}
		}

		private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
		{
			// For this to work, you must use a property of type ClickableUri *and* it must be a ReadOnly property (no setter).
			if (!string.IsNullOrEmpty(e.Uri?.ToString()))
			{
				try
				{
					// Hands the URI string to the shell; any exception from the launch is
					// swallowed, so a failed link does nothing.
					System.Diagnostics.Process.Start(e.Uri.ToString());
				}
				catch
				{
				}
			}
		}

		#endregion
	}
}
