/*
 * Obsolete result type that keeps string pairs in Result and arbitrary values in ObjectResult, and
 * converts them to a delimited string, a view item, output parameters or a grid row. Serialize
 * joins the Result pairs with the two static separators, and Deserialize splits such a string back
 * into Result only, so ObjectResult does not survive that round trip. ToViewItem and ToGridRow
 * start from the base SimpleDataResult output and lay the dictionary contents over it. The
 * KnownType list lets the data contract serializer handle those array and date-list types when
 * they appear as object values.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.Core.DataStructures
{
    [Obsolete("Removed in 4.0.")]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Data_Display_Classes")]
    [KnownType(typeof(string[]))]
    [KnownType(typeof(short[]))]
    [KnownType(typeof(byte[]))]
    [KnownType(typeof(int[]))]
    [KnownType(typeof(uint[]))]
    [KnownType(typeof(ushort[]))]
    [KnownType(typeof(long[]))]
    [KnownType(typeof(ulong[]))]
    [KnownType(typeof(List<DateTime>))]
    [KnownType(typeof(List<DateTime?>))]
    public class DictionaryResult : SimpleDataResult
    {
        /// <summary>
        /// Both markers are public, static and mutable, so changing one affects every later
        /// Serialize and Deserialize call; for Deserialize to rebuild the same pairs, keys and
        /// values must not contain either marker.
        /// </summary>
        public static string ColumnSeparator = "<COLUMN>";
        public static string DataSeparator = "<DATA>";

        public DictionaryResult()
        {
            Result = new Dictionary<string, string>();
            ObjectResult = new Dictionary<string, object>();
        }

        /// <summary>
        /// Emits key&lt;DATA&gt;value pairs joined by &lt;COLUMN&gt; in dictionary enumeration
        /// order, e.g. {A:1, B:2} gives "A&lt;DATA&gt;1&lt;COLUMN&gt;B&lt;DATA&gt;2". The trailing
        /// separator is cut, and an empty Result gives "".
        /// </summary>
        public string Serialize()
        {
            string retVal = "";

            foreach (string key in Result.Keys)
            {
                retVal = retVal + key + DataSeparator + Result[key] + ColumnSeparator;
            }
            if (retVal.EndsWith(ColumnSeparator))
            {
                retVal = retVal.Substring(0, retVal.LastIndexOf(ColumnSeparator));
            }

            return retVal;
        }

        /// <summary>
        /// Builds a new instance and fills only Result. Empty pieces are dropped, so
        /// "A&lt;DATA&gt;&lt;COLUMN&gt;B&lt;DATA&gt;2" yields A with "" and B with "2". A repeated
        /// key makes Dictionary.Add throw, and a null data string throws on Split.
        /// </summary>
        public static DictionaryResult Deserialize(string data)
        {

            DictionaryResult retVal = new DictionaryResult();

            var columns = data.Split(new string[] { ColumnSeparator }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var column in columns)
            {
                var valueParts = column.Split(new string[] { DataSeparator }, StringSplitOptions.RemoveEmptyEntries);
                // Only the first two parts are used, so a value that itself contains the data
                // marker loses everything after it.
                if (valueParts.Length > 1)
                    retVal.Result.Add(valueParts[0], valueParts[1]);
                else
                {
                    retVal.Result.Add(valueParts[0], "");
                }
            }
            return retVal;
        }

        [DataMember]
        public Dictionary<string, string> Result { get; set; }

        [DataMember]
        public Dictionary<string, object> ObjectResult { get; set; }

        /// <summary>
        /// When the inherited SubText is empty, the subtext is rebuilt from Result, e.g. {Name:PC1,
        /// OS:Win} gives "Name: PC1 | OS: Win". A "Name" entry supplies the title, but a non-empty
        /// inherited Title is applied last and overrides it.
        /// </summary>
        public override ViewItem ToViewItem()
        {
            var viewItem = base.ToViewItem();
            if (Result.ContainsKey("Name"))
            {
                viewItem.Title =
                    Result["Name"]?.ToString();
            }
            if (string.IsNullOrEmpty(SubText))
            {
                foreach (string key in Result.Keys)
                {
                    viewItem.SubText = viewItem.SubText + key + ": " + Result[key] + " | ";
                }
                // The null check covers an empty Result, where the loop never ran and the subtext
                // stays as the base produced it.
                if (viewItem.SubText != null && viewItem.SubText.EndsWith(" | "))
                {
                    viewItem.SubText = viewItem.SubText.Substring(0, viewItem.SubText.LastIndexOf(" | "));
                }
            }
            if (!string.IsNullOrEmpty(Title))
            {
                viewItem.Title = Title;
            }
            viewItem.Action = Action;

            return viewItem;
        }

        /// <summary>
        /// Each Result pair becomes a parameter, followed by the serialized form and both
        /// separators so a consumer can split it again. A Result key equal to one of those three
        /// names makes Add throw.
        /// </summary>
        public override Dictionary<string, string> ToOutputParameters()
        {
            Dictionary<string, string> retVal = new Dictionary<string, string>();

            foreach (var prop in Result)
            {
                retVal.Add(prop.Key, prop.Value?.ToString());
            }

            retVal.Add("Serialized Data", Serialize());
            retVal.Add("Column Separator", ColumnSeparator);
            retVal.Add("Data Separator", DataSeparator);
            return retVal;
        }

        /// <summary>
        /// Starts from the reflected base row and drops the two dictionary properties themselves.
        /// It then spreads the entries as columns, Result first and ObjectResult second, so with
        /// Result {OS:Win} and ObjectResult {OS:10}, OS ends as 10.
        /// </summary>
        public override Dictionary<string, object> ToGridRow()
        {
            var retVal = base.ToGridRow();

            if (retVal.ContainsKey("Result"))
                retVal.Remove("Result");

            if (retVal.ContainsKey("ObjectResult"))
                retVal.Remove("ObjectResult");

            if (Result != null)
            {
                foreach (var key in Result.Keys)
                {
                    if (retVal.ContainsKey(key))
                    {
                        retVal[key] = Result[key];
                    }
                    else
                    {
                        retVal.Add(key, Result[key]);
                    }
                }
            }

            if (ObjectResult != null)
            {
                foreach (var key in ObjectResult.Keys)
                {
                    if (retVal.ContainsKey(key))
                    {
                        retVal[key] = ObjectResult[key];
                    }
                    else
                    {
                        retVal.Add(key, ObjectResult[key]);
                    }
                }
            }

            return retVal;
        }


    }
}
