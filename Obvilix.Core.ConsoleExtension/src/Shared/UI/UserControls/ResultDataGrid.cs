/*
 * DataGrid that builds its own columns from the first FlattenedObvilixResult in its items, instead
 * of generating them automatically. Columns are rebuilt whenever ItemsSource is replaced. If the
 * new source is empty, generation waits for the first collection change that leaves items present.
 * Each completed pass puts a Title column first. The remaining columns depend on whether that
 * first result succeeded: one error column for a failure, one result column for strings and value
 * types, or one column per public property of the result object.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.UserControls
{
    public class ResultDataGrid : DataGrid
    {
        /// <summary>
        /// False until a pass finds a FlattenedObvilixResult; while it is false, every collection
        /// change retries generation.
        /// </summary>
        private bool columnsGenerated = false;

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            // Turns off built-in generation so that only the columns built here appear.
            AutoGenerateColumns = false;
        }

        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            base.OnItemsSourceChanged(oldValue, newValue);
            // Reset so the new source gets fresh columns even if the previous source had them.
            columnsGenerated = false;
            GenerateColumnsFromResults();

            // The handler moves from the old collection to the new one, so changes in a replaced
            // source no longer trigger generation.
            if (oldValue is INotifyCollectionChanged oldItems)
            {
                oldItems.CollectionChanged -= Items_CollectionChanged;
            }
            if (newValue is INotifyCollectionChanged newItems)
            {
                newItems.CollectionChanged += Items_CollectionChanged;
            }
        }

        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (!columnsGenerated)
            {
                GenerateColumnsFromResults();
            }
        }

        private void GenerateColumnsFromResults()
        {
            // An empty or missing source leaves the existing columns untouched.
            if (this.Items.Count == 0)
            {
                return;
            }

            Columns.Clear();

            Columns.Add(new DataGridTextColumn()
            {
                Header = "Title",
                Binding = new Binding(".Title")
            });

            // If no item is a FlattenedObvilixResult, only Title remains and columnsGenerated
            // stays false.
            if (!TryGetFirstItem<FlattenedObvilixResult>(out var dataGridItem))
            {
                return;
            }

            if (dataGridItem.IsSuccessful)
            {
                AddSuccessColumns(dataGridItem);
            }
            else
            {
                AddErrorColumns(dataGridItem);
            }

            columnsGenerated = true;
        }

        private void AddErrorColumns(FlattenedObvilixResult item)
        {
            if (item == null)
            {
                return;
            }

            Columns.Add(new DataGridTextColumn()
            {
                Header = "Error",
                Binding = new Binding(".ErrorMessage"),
                Width = (DataGridLength)new DataGridLengthConverter().ConvertFromString("*")
            });
        }

        private void AddSuccessColumns(FlattenedObvilixResult item)
        {
            if (item?.Result == null)
            {
                return;
            }

            // Strings and value types get a single star-sized column showing the value itself.
            if(item.Result is string || (item.Result?.GetType()?.IsValueType ?? false))
            {
                Columns.Add(new DataGridTextColumn()
                { 
                    Header = "Result", 
                    Binding = new Binding(".Result"), 
                    Width = (DataGridLength)new DataGridLengthConverter().ConvertFromString("*") 
                });
                return;
            }

            // Columns follow the first result's runtime type only; each column binds to
            // Result.<property name>.
            var properties = item.Result.GetType().GetProperties();

            foreach (var prop in properties)
            {
                Columns.Add(new DataGridTextColumn()
                { 
                    Header = prop.Name, 
                    Binding = new Binding(".Result." + prop.Name)
                });
            }
        }

        private bool TryGetFirstItem<T>(out T item) where T : class
        {
            // Takes the first item of the requested type and skips others; a null source gives
            // null and false.
            item = this.ItemsSource?.OfType<T>()?.FirstOrDefault();
            return item != null;
        }
    }
}
