/*
 * Exports result rows to a CSV file the user picks in a save dialog. Columns are the public
 * properties marked with ColumnDisplayAttribute, headed by their display names, with image
 * properties left out. The two-type export flattens a tree into one row per child, repeating the
 * parent's columns, while the one-type export writes one row per item. Every field is quoted, and
 * the whole text is built in memory before a single write.
 */
using Obvilix.Core.ConsoleExtension.Shared.UI;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;

namespace Plugin.Device.ConsoleTools.SystemInformation;

internal static class CsvExporter
{
    internal static void Export<TParent, TChild>(string fileName, IEnumerable<TParent> items)
        where TParent : ExpandableBase
        where TChild : ExpandableBase
    {
        var dialog = new Microsoft.Win32.SaveFileDialog
        {
            FileName = fileName,
            DefaultExt = ".csv",
            Filter = "CSV files (.csv)|*.csv",
        };

        // Cancelling or closing the dialog returns false or null, so nothing is built or written.
        if (dialog.ShowDialog() != true)
            return;

        var parentColumns = GetColumns(typeof(TParent));
        var childColumns = GetColumns(typeof(TChild));

        var sb = new StringBuilder();

        // Header row
        var headers = new List<string>();
        foreach (var (_, attr) in parentColumns)
            headers.Add(QuoteCsv(attr.DisplayName));
        foreach (var (_, attr) in childColumns)
            headers.Add(QuoteCsv(attr.DisplayName));
        sb.AppendLine(string.Join(",", headers));

        // Data rows
        foreach (var parent in items)
        {
            // Every entry in Items must be a TChild or the cast throws; a parent with no children
            // yields no rows at all.
            foreach (TChild child in parent.Items)
            {
                var values = new List<string>();
                // Parent values come first to match the header order, so a computer with three
                // drives gives three rows that share the computer's values.
                foreach (var (prop, _) in parentColumns)
                    values.Add(GetCsvValue(prop.GetValue(parent)));
                foreach (var (prop, _) in childColumns)
                    values.Add(GetCsvValue(prop.GetValue(child)));
                sb.AppendLine(string.Join(",", values));
            }
        }

        try
        {
            File.WriteAllText(dialog.FileName, sb.ToString());
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            System.Windows.MessageBox.Show($"Export failed: {ex.Message}", "Export Error", MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }

    internal static void Export<TParent>(string fileName, IEnumerable<TParent> items)
        where TParent : ExpandableBase
    {
        var dialog = new Microsoft.Win32.SaveFileDialog
        {
            FileName = fileName,
            DefaultExt = ".csv",
            Filter = "CSV files (.csv)|*.csv",
        };

        if (dialog.ShowDialog() != true)
            return;

        var columns = GetColumns(typeof(TParent));
        var sb = new StringBuilder();

        // Header row
        var headers = new List<string>();
        foreach (var (_, attr) in columns)
            headers.Add(QuoteCsv(attr.DisplayName));
        sb.AppendLine(string.Join(",", headers));

        // Data rows
        foreach (var item in items)
        {
            var values = new List<string>();
            foreach (var (prop, _) in columns)
                values.Add(GetCsvValue(prop.GetValue(item)));
            sb.AppendLine(string.Join(",", values));
        }

        try
        {
            File.WriteAllText(dialog.FileName, sb.ToString());
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            System.Windows.MessageBox.Show($"Export failed: {ex.Message}", "Export Error", MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }

    /// <summary>
    /// The header and value loops share this one list, so each value lines up with its header.
    /// </summary>
    private static List<(PropertyInfo Prop, ColumnDisplayAttribute Attr)> GetColumns(Type type)
    {
        var result = new List<(PropertyInfo, ColumnDisplayAttribute)>();
        foreach (var prop in type.GetProperties())
        {
            var attr = prop.GetCustomAttribute<ColumnDisplayAttribute>();
            if (attr != null && prop.PropertyType != typeof(System.Windows.Media.Imaging.BitmapImage))
                result.Add((prop, attr));
        }
        return result;
    }

    private static string GetCsvValue(object? value)
    {
        if (value is null)
            return "\"\"";

        if (value is ClickableUri uri)
            return QuoteCsv(uri.DisplayText);

        // Strings are matched before IEnumerable because a string is itself a sequence of chars
        // and would otherwise be written as "a; b; c".
        if (value is string str)
            return QuoteCsv(str);

        // Other collections become one field, with items joined by "; " and null items written as
        // empty.
        if (value is IEnumerable enumerable)
        {
            var items = new List<string>();
            foreach (var item in enumerable)
                items.Add(item?.ToString() ?? "");
            return QuoteCsv(string.Join("; ", items));
        }

        return QuoteCsv(value.ToString() ?? "");
    }

    private static string QuoteCsv(string value)
    {
        // Doubling quotes keeps them inside the field: He said "hi" becomes "He said ""hi""", and
        // null becomes an empty quoted field.
        return $"\"{(value ?? "").Replace("\"", "\"\"")}\"";
    }
}
