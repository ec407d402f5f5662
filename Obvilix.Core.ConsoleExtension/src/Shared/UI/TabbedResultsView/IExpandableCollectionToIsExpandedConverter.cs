/*
 * Reports whether every expandable item in a collection is expanded, as a plain bool for WPF
 * binding; binding back is not supported.
 */
using System;
using System.Collections;
using System.Linq;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Collections.Generic;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView
{
    public class IExpandableCollectionToIsExpandedConverter : IValueConverter
    {
        public static bool ConvertValue(object value)
        {
            // A value that is not an ICollection, null included, falls through to true.
            if (value is ICollection paths)
            {
                // An empty collection counts as not expanded.
                if (paths.Count == 0)
                {
                    return false;
                }

                foreach (object o in paths)
                {
                    IExpandable? expandable = o as IExpandable;

                    // Items that are not IExpandable are ignored, so [expanded, plain object]
                    // gives true, while [expanded, collapsed] returns false at the second item.
                    if (expandable is not null && !expandable.IsExpanded)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ConvertValue(value);
        }

        public object? ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }
}
