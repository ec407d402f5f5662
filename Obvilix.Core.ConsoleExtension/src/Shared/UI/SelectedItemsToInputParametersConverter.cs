/*
 * Turns a grid selection plus site server and site code into the InputParameters of a follow-up
 * action, with one parameter dictionary per selected row.
 */
using System.Windows.Data;

namespace Obvilix.Core.ConsoleExtension.Shared.UI
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;

    public class SelectedItemsToInputParametersConverter : IMultiValueConverter
    {
        public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Expects the bindings in the order selected items, site server, site code; any other
            // count gives null, as does a first value that is not enumerable.
            if (values.Length != 3)
                return null;

            var selectedItems = values[0] as IEnumerable;
            if (selectedItems is null)
                return null;

            var inputParameters = new InputParameters
            {
                SiteCode = values[2] as string,
                SiteServer = values[1] as string
            };

            foreach (var configMgrObject in selectedItems)
            {
                if (configMgrObject is IConfigMgrObject obj)
                {
                    // A new dictionary for each row, so the rows' own Parameters are not modified.
                    var dictionary = new Dictionary<string, object>();

                    foreach (var keyPair in obj.Parameters)
                    {
                        if (!dictionary.ContainsKey(keyPair.Key))
                            dictionary.Add(keyPair.Key, keyPair.Value);
                    }

                    // A ResourceID parameter on the row takes precedence; otherwise the row's
                    // ResourceID property is added, even when it is null.
                    if (!dictionary.ContainsKey("ResourceID"))
                        dictionary.Add("ResourceID", obj.ResourceID);

                    inputParameters.Parameters.Add(dictionary);
                }
            }

            return inputParameters;
        }

        public object[] ConvertBack(object value, System.Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
