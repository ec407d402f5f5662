/*
 * Turns the rows of a query result grid into InputParameters for launching another tool, as a
 * one-way WPF multi-binding converter. Binding order matters: values[0] is the row collection,
 * values[1] the grid's columns, values[2] the site server and values[3] the site code.
 */
using Obvilix.Core.ConsoleExtension.Shared;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Data;
using System.Windows.Controls;

namespace Obvilix.RightClickTools.Plugin.Query
{
    public class QueryRowToInputParametersMultiConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Any number of bindings other than four, or a first value that is not enumerable,
            // yields null instead of parameters.
            if (values.Length != 4)
            {
                return null;
            }
            System.Collections.IEnumerable collection = values[0] as System.Collections.IEnumerable;
            if (collection == null)
            {
                return null;
            }

            var result = new InputParameters();
            result.SiteCode = values[3] as string;
            result.SiteServer = values[2] as string;
            var columns = values[1] as IEnumerable<DataGridColumn>;

            foreach (DataRowView item in collection)
            {
                var param = new Dictionary<string, object>();

                foreach (var col in columns)
                {
                    var head = col.Header as string;

                    // Headers match case-insensitively. If several columns qualify, only the first
                    // one's value is kept, because later ones find the key already present.
                    if (head.ToLower().Equals("name") || head.ToLower().Equals("sms r system:name") || head.ToLower().Equals("sms r user:name"))
                    {
                        string val = item[head] as string;
                        if (!param.ContainsKey("Name"))
                        {
                            param.Add("Name", val);
                        }
                    }

                    if (head.ToLower().Equals("resourceid") || head.ToLower().Equals("sms r system:resourceid") || head.ToLower().Equals("sms r user:resourceid"))
                    {
                        string val = item[head] as string;
                        UInt32 resid = 0;
                        // The cell must hold text that parses as an unsigned 32-bit number, so
                        // "16777220" becomes 16777220. Anything else leaves ResourceID out.
                        if (!param.ContainsKey("ResourceID") && UInt32.TryParse(val, out resid))
                        {
                            param.Add("ResourceID", resid);
                        }
                    }
                }

                // Every row adds one dictionary, even when none of its columns matched and the
                // dictionary is empty.
                result.Parameters.Add(param);
            }

            return result;
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
