/*
 * Reduces a collection to a three-state checkbox value for WPF binding. It returns true when every
 * checkable item is checked, false when none is or the collection is empty, and null when the
 * states are mixed or the value is not a sequence of objects. Binding back is not supported.
 */
using System;
using System.Linq;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Collections.Generic;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView
{
    public class ICheckableCollectionToIsCheckedConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is IEnumerable<object> paths)
            {
                // An empty sequence counts as unchecked rather than as all checked.
                if (paths.Count() == 0)
                    return false;

                bool allpathschecked = true;
                bool anypathchecked = false;

                foreach (object o in paths)
                {
                    ICheckable? checkable = o as ICheckable;

                    if (checkable is not null)
                    {
                        // A null IsChecked counts as unchecked in both flags.
                        allpathschecked &= checkable.IsChecked.GetValueOrDefault();
                        anypathchecked |= checkable.IsChecked.GetValueOrDefault();
                    }

                    // Once one item is checked and another is not, the result is fixed at mixed,
                    // so the rest are skipped; for [true, false] the loop stops after the second
                    // item.
                    if (anypathchecked && !allpathschecked)
                        break;
                }

                // Items that are not ICheckable are ignored, so a non-empty list with no checkable
                // items yields true.
                if (allpathschecked)
                    return true;
                else if (!anypathchecked)
                    return false;
            }

            return null;
        }

        public object? ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }
}
