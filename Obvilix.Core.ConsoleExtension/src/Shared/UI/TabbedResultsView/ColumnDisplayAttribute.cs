using System;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView
{
    /// <summary>
    /// Marks a property shown as a column of a results grid (<c>CustomDisplayDataGrid</c>): its header,
    /// width ("*", "Auto" or a number) and the property it sorts by.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class ColumnDisplayAttribute : Attribute
    {
        public string DisplayName { get; set; }

        public string Width { get; set; }

        public string SortBy { get; set; }
    }
}
