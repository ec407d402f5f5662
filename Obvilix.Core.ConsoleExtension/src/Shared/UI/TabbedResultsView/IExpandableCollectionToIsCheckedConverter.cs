/*
 * Computes a three-state checkbox value for WPF binding over a list of views and the direct
 * children of any view that is a tree node. Top-level items and their children feed the same
 * all-checked and any-checked flags. The static ConvertValue holds the logic so code can use it
 * without a binding, and binding back is not supported.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Data;
using System.Collections.Generic;
using Obvilix.Core.Common.Collections;
using System.Globalization;
using System.Windows;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView
{
    public class IExpandableCollectionToIsCheckedConverter : IValueConverter
    {
        public static bool? ConvertValue(object value)
        {
            if (value is IEnumerable<object> allviews)
            {
                // An empty list counts as unchecked; a value that is not a sequence of objects
                // falls through to null.
                if (allviews.Count() == 0)
                    return false;

                bool allchecked = true;
                bool anychecked = false;

                foreach (object o in allviews)
                {
                    ICheckable? checkable = o as ICheckable;

                    if (checkable is not null)
                    {
                        allchecked &= checkable.IsChecked.GetValueOrDefault();
                        anychecked |= checkable.IsChecked.GetValueOrDefault();
                    }

                    // A view can be both checkable and a tree node; then its own state and each
                    // child's state all count. Only one level of children is read.
                    ITreeNode? treeview = o as ITreeNode;

                    if (treeview is not null)
                    {
                        foreach (object secondlevel in treeview.Items)
                        {
                            ICheckable? checkablet = secondlevel as ICheckable;

                            if (checkablet is not null)
                            {
                                allchecked &= checkablet.IsChecked.GetValueOrDefault();
                                anychecked |= checkablet.IsChecked.GetValueOrDefault();
                            }

                            // This break leaves only the child loop, and later top-level views are
                            // still read. The result can no longer change, because allchecked
                            // never turns true again and anychecked never turns false again.
                            if (anychecked && !allchecked)
                                break;
                        }
                    }
                }

                // Example: a non-checkable node with children [true, true] gives true, with
                // children [true, false] it gives null, and an empty list gives false.
                if (allchecked)
                    return true;
                else if (!anychecked)
                    return false;
            }

            return null;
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
