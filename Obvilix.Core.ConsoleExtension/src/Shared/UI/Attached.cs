/*
 * Supplies an attached boolean that, when set on a DataGrid, renames and filters the columns the
 * grid generates automatically. Setting it true subscribes a column-generation handler and an
 * Unloaded handler. Setting it false, or unloading the grid, removes both. For each generated
 * column the handler first picks a header from display-name metadata, then applies several rules
 * in turn, and any of them can cancel the column.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Shared.UI
{
    public class Attached
    {
        /// <summary>
        /// Defaults to false, so grids without the property keep standard column generation; the
        /// change callback does the subscribing.
        /// </summary>
        public static readonly DependencyProperty SimpleDataResultColumnGeneratedBehaviour =
            DependencyProperty.RegisterAttached("SimpleDataResultColumnGeneratedBehaviour",
             typeof(bool), typeof(Attached), new UIPropertyMetadata(false, SimpleDataResultColumnGeneratedBehaviourChanged));

        public static bool GetSimpleDataResultColumnGeneratedBehaviour(DependencyObject obj)
        {
            return (bool)obj.GetValue(SimpleDataResultColumnGeneratedBehaviour);
        }

        public static void SetSimpleDataResultColumnGeneratedBehaviour(DependencyObject obj, bool value)
        {
            obj.SetValue(SimpleDataResultColumnGeneratedBehaviour, value);
        }

        private static void SimpleDataResultColumnGeneratedBehaviourChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            DataGrid dataGrid = sender as DataGrid;
            if ((bool)e.NewValue == true)
            {
                dataGrid.AutoGeneratingColumn += dg_AutoGeneratingColumn;
                // Unloaded is hooked so both static handlers are removed when the grid unloads,
                // even if the property is never set back to false.
                dataGrid.Unloaded += dg_Unloaded;
            }
            else
            {
                dataGrid.AutoGeneratingColumn -= dg_AutoGeneratingColumn;
                dataGrid.Unloaded -= dg_Unloaded;
            }
        }

        private static void dg_Unloaded(object sender, RoutedEventArgs e)
        {
            DataGrid dg = sender as DataGrid;
            (sender as DataGrid).AutoGeneratingColumn -= dg_AutoGeneratingColumn;
            dg.Unloaded -= dg_Unloaded;
        }

        private static void dg_AutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            DataGrid dg = sender as DataGrid;
            // The descriptor's DisplayName is the default header; a DisplayName attribute with a
            // non-empty Value overrides it below, and any failure in that lookup is swallowed so
            // the default stays.
            e.Column.Header = ((PropertyDescriptor)e.PropertyDescriptor).DisplayName;
            PropertyDescriptor propertyDescriptor = e.PropertyDescriptor as PropertyDescriptor;
            if (propertyDescriptor != null)
            {
                try
                {
                    Obvilix.Core.DataStructures.DisplayName attribute = propertyDescriptor.Attributes[typeof(Core.DataStructures.DisplayName)] as Obvilix.Core.DataStructures.DisplayName;
                    if (attribute != null && !string.IsNullOrEmpty(attribute.Value))
                    {
                        e.Column.Header = attribute.Value;
                    }
                }
                catch
                {
                }
            }


            ICustomTypeDescriptor selectedObject = null;
            // Only the first item is inspected. If it supplies its own property descriptors, a
            // column is kept only when one of them has the same name; for example, a first row
            // exposing Name and Size cancels a generated Path column.
            if (dg.Items != null && dg.Items.Count > 0)
            {
                selectedObject = dg.Items[0] as ICustomTypeDescriptor;
            }

            if (selectedObject != null)
            {
                PropertyDescriptorCollection properties = selectedObject.GetProperties();
                bool isDynamic = true;
                foreach (var item in properties)
                {
                    if (((PropertyDescriptor)item).Name == ((PropertyDescriptor)e.PropertyDescriptor).Name)
                    {
                        isDynamic = false;
                        break;
                    }
                }

                // Later rules only ever set Cancel to true, so a column cancelled here stays
                // cancelled.
                e.Cancel = isDynamic;
            }
            else if (((PropertyDescriptor)e.PropertyDescriptor).IsBrowsable == false)
            {
                // Without a self-describing first item, properties marked non-browsable are
                // dropped instead.
                e.Cancel = true;
            }

            // For a generic items source whose element type is none of the four listed types,
            // columns named like a SimpleDataResult property are hidden; a non-generic source
            // yields no type arguments and skips this rule.
            Type[] itemsSourceTypeArguments = dg.ItemsSource.GetType().GetGenericArguments();
            if (itemsSourceTypeArguments.Length > 0 && itemsSourceTypeArguments[0] != typeof(Core.DataStructures.SimpleDataResult) && itemsSourceTypeArguments[0] != typeof(Object) && itemsSourceTypeArguments[0] != typeof(Core.DataStructures.DeviceSimpleResults) && itemsSourceTypeArguments[0] != typeof(Core.DataStructures.DictionaryResult))
            {
                foreach (var item in typeof(Obvilix.Core.DataStructures.SimpleDataResult).GetProperties())
                {
                    if (item.Name == e.PropertyName)
                    {
                        e.Cancel = true;
                    }
                }
            }

            // Final rule: only string, int, uint, Version, DateTime, nullable DateTime, float and
            // double columns survive, so a bool or int? property is cancelled even if every
            // earlier rule kept it.
            if (e.PropertyType != typeof(string) && e.PropertyType != typeof(int) && e.PropertyType != typeof(uint) && e.PropertyType != typeof(Version) && e.PropertyType != typeof(DateTime) && e.PropertyType != typeof(DateTime?) && e.PropertyType != typeof(float) && e.PropertyType != typeof(double))
            {
                e.Cancel = true;
            }
        }
    }
}
