/*
 * Builds a bindable DataTable of action results. Each ProcessResult overload merges a key/value
 * description of its result into CurrentResult.Parameters, then ProcessNewColumns adds any missing
 * columns and appends one row. CurrentResult persists until Clear, so every row carries all
 * parameters gathered so far, and later values overwrite earlier ones under the same key.
 * Builder-action keys carry a base name and colon prefix, which AddMissingColumns uses to keep
 * related columns together. ProcessCompleteResult also compares the table cell by cell with the
 * one saved by the last Clear and raises Highlight on any difference.
 */
using Obvilix.Core.ConsoleExtension.Shared.UI;
using Obvilix.Core.ConsoleExtension.Plugins;
using Obvilix.Core.ConsoleExtension.Plugins.Runner.TabResults;
using Obvilix.Core.ConsoleExtension.Plugins.Runner.TabResults.PowerShellResult;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins;
using Obvilix.Core.Plugins.Base;
using Obvilix.Core.Plugins.BuilderAction.Abstractions;
using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.PowerShell.Abstractions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace Obvilix.Core.ConsoleExtension.Plugins.Runner.TabResults.DataGridResult
{
    public class DataGridViewModel : INotifyPropertyChanged, IDataViewModel
    {
        /// <summary>
        /// Table creation and column and row additions in ProcessNewColumns and AddMissingColumns
        /// run inside this dispatcher's Invoke.
        /// </summary>
        private readonly IUiDispatcher _uiDispatcher;
        private object _selectedResult;

        /// <summary>
        /// Raised once for each column AddMissingColumns adds, carrying the name and the index
        /// passed to OnColumnAdded.
        /// </summary>
        public event EventHandler<ColumnAddedEventArgs> ColumnAdded;
        /// <summary>
        /// Raised by CalculateDifferences when it flagged at least one cell.
        /// </summary>
        public event EventHandler Highlight;
        /// <summary>
        /// Raised by Clear after Results has been replaced by a new empty table.
        /// </summary>
        public event EventHandler ClearResults;
        public event PropertyChangedEventHandler PropertyChanged;

        public DataGridViewModel(IUiDispatcher uiDispatcher)
        {
            _uiDispatcher = uiDispatcher;
            // Both tables start empty; an empty LastResults makes CalculateDifferences return at
            // once until a Clear has saved a populated table.
            Results = new DataTable();
            LastResults = new DataTable();
        }

        /// <summary>
        /// Callback shape that AddMissingColumns uses to report each added column; OnColumnAdded
        /// matches it.
        /// </summary>
        private delegate void ColumnUpdateDelegate(string columnName, int index);

        /// <summary>
        /// The instance is replaced in ProcessNewColumns when it has no columns, and in Clear, so a
        /// holder of the old instance keeps a stale table; listeners follow the Results change
        /// notification.
        /// </summary>
        public DataTable Results { get; set; }
        /// <summary>
        /// The table Clear moved out of Results, used as the baseline that CalculateDifferences
        /// compares against.
        /// </summary>
        public DataTable LastResults { get; set; }
        /// <summary>
        /// Parameters for the rows being built; null after construction or Clear, so the next
        /// result starts a new parameter set.
        /// </summary>
        public BuilderActionResultViewModel CurrentResult { get; set; }

        public object SelectedResult
        {
            get { return _selectedResult; }
            set { _selectedResult = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("SelectedResult")); }
        }

        /// <summary>
        /// Dispatches on the runtime type of the payload. Builder results go to their overloads,
        /// which add a prefixed base name; anything else is described without a prefix, so its keys
        /// are bare, such as Result, Error or the flattened member names.
        /// </summary>
        public void ProcessResult(ObvilixResultEnvelope result)
        {
            if (result.Result.Result is BuilderActionResult)
            {
                ProcessResult(result.Result.Result as BuilderActionResult);
            }
            else if (result.Result.Result is BuilderActionPartialResult)
            {
                ProcessResult(result.Result.Result as BuilderActionPartialResult);
            }
            else
            {
                if (CurrentResult != null)
                {
                    // Existing keys are overwritten, so a second plain string result replaces the
                    // first one's Result value in the next row.
                    var actionDescription = GetActionResultDescription(new List<ObvilixResultEnvelope> { result }, result.Result.IsSuccessful);


                    foreach (var resultItem in actionDescription)
                    {
                        if (!CurrentResult.Parameters.ContainsKey(resultItem.Key))
                        {
                            CurrentResult.Parameters.Add(resultItem.Key, resultItem.Value);
                        }
                        else
                        {
                            CurrentResult.Parameters[resultItem.Key] = resultItem.Value;
                        }
                    }
                }
                else
                {
                    BuilderActionResultViewModel builderActionResultViewModel = new BuilderActionResultViewModel();

                    var actionDescription = GetActionResultDescription(new List<ObvilixResultEnvelope> { result }, result.Result.IsSuccessful);


                    foreach (var resultItem in actionDescription)
                    {
                        if (!builderActionResultViewModel.Parameters.ContainsKey(resultItem.Key))
                        {
                            builderActionResultViewModel.Parameters.Add(resultItem.Key, resultItem.Value);
                        }
                    }

                    // Success is set only when a fresh CurrentResult is made; the merge branch
                    // above leaves the earlier value in place.
                    builderActionResultViewModel.Success = result.Result.IsSuccessful;
                    CurrentResult = builderActionResultViewModel;
                }
            }

            // A row is appended even when the description added no keys.
            ProcessNewColumns();
        }

        /// <summary>
        /// Used for finished results: appends the row as ProcessResult does, then flags cells that
        /// differ from the table kept by the last Clear.
        /// </summary>
        public void ProcessCompleteResult(ObvilixResultEnvelope result)
        {
            ProcessResult(result);
            CalculateDifferences();
        }

        public void ProcessResult(BuilderActionResult result)
        {
            // Overall success is the AND of every inner envelope, and an empty list counts as
            // success. Example: three envelopes with one failure give false, so the description
            // lists error messages instead of values.
            bool success = true;
            foreach(ObvilixResultEnvelope rr in result.Results)
            {
                success &= rr.Result.IsSuccessful;
            }

            if(CurrentResult != null)
            {
                // The base name is checked against the keys already gathered; if it is itself a
                // key, a numeric suffix is added.
                string propertyBaseName = GetUniquePropertyName(result.Plugin, result.Action, result.NodeName, CurrentResult.Parameters);
                var actionDescription = GetActionResultDescription(result.Results, success, propertyBaseName);

                foreach (var resultItem in actionDescription)
                {
                    if (!CurrentResult.Parameters.ContainsKey(resultItem.Key))
                    {
                        CurrentResult.Parameters.Add(resultItem.Key, resultItem.Value);
                    }
                    else
                    {
                        CurrentResult.Parameters[resultItem.Key] = resultItem.Value;
                    }
                }
            }
            else
            {
                BuilderActionResultViewModel builderActionResultViewModel = new BuilderActionResultViewModel();

                // A new model is seeded with the action's input parameters, when there are any, so
                // they become columns of the row as well.
                if (result.ActionInputParameters != null)
                {
                    foreach (var item in result.ActionInputParameters)
                    {
                        builderActionResultViewModel.Parameters.Add(item.Key, item.Value);
                    }
                }

                string propertyBaseName = GetUniquePropertyName(result.Plugin, result.Action, result.NodeName, builderActionResultViewModel.Parameters);
                var actionDescription = GetActionResultDescription(result.Results, success, propertyBaseName);

                foreach (var resultItem in actionDescription)
                {
                    builderActionResultViewModel.Parameters.Add(resultItem.Key, resultItem.Value);
                }

                builderActionResultViewModel.Success = success;
                CurrentResult = builderActionResultViewModel;
            }


            ProcessNewColumns();
        }

        /// <summary>
        /// Same flow as the BuilderActionResult overload, but a null Results is tolerated: success
        /// stays true and an empty list is described, which adds no keys, so the row repeats the
        /// parameters gathered so far.
        /// </summary>
        public void ProcessResult(BuilderActionPartialResult result)
        {
            bool success = true;
            if (result.Results != null)
            {
                foreach (ObvilixResultEnvelope rr in result.Results)
                {
                    success &= rr.Result.IsSuccessful;
                }
            }
            // Copied into a new List, which stays empty when Results is null, for
            // GetActionResultDescription.
            List<ObvilixResultEnvelope> obvilixResults = new List<ObvilixResultEnvelope>();
            if (result.Results != null)
            {
                foreach (ObvilixResultEnvelope r in result.Results)
                {
                    obvilixResults.Add(r);
                }
            }
            if (CurrentResult != null)
            {
                string propertyBaseName = GetUniquePropertyName(result.Plugin, result.Action, result.NodeName, CurrentResult.Parameters);
                var actionDescription = GetActionResultDescription(obvilixResults, success, propertyBaseName);

                foreach (var resultItem in actionDescription)
                {
                    if (!CurrentResult.Parameters.ContainsKey(resultItem.Key))
                    {
                        CurrentResult.Parameters.Add(resultItem.Key, resultItem.Value);
                    }
                    else
                    {
                        CurrentResult.Parameters[resultItem.Key] = resultItem.Value;
                    }
                }
            }
            else
            {
                BuilderActionResultViewModel builderActionResultViewModel = new BuilderActionResultViewModel();

                string propertyBaseName = GetUniquePropertyName(result.Plugin, result.Action, result.NodeName, builderActionResultViewModel.Parameters);
                var actionDescription = GetActionResultDescription(obvilixResults, success, propertyBaseName);

                foreach (var resultItem in actionDescription)
                {
                    builderActionResultViewModel.Parameters.Add(resultItem.Key, resultItem.Value);
                }

                builderActionResultViewModel.Success = success;
                CurrentResult = builderActionResultViewModel;
            }


            ProcessNewColumns();
        }

        /// <summary>
        /// Appends a row for CurrentResult, first making sure Results has a column for each
        /// non-empty key; CurrentResult must be set before the call.
        /// </summary>
        private void ProcessNewColumns()
        {
            // An empty table is replaced by a fresh one whose columns are CurrentResult's keys in
            // enumeration order, with empty keys skipped.
            if (Results.Columns.Count == 0)
            {
                _uiDispatcher.Invoke(() =>
                {
                    Results = new DataTable();
                    foreach (var item in CurrentResult.Parameters)
                    {
                        if (!string.IsNullOrEmpty(item.Key))
                        {
                            Results.Columns.Add(item.Key, typeof(GridCell));
                        }
                    }

                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Results"));
                });

            }

            //test case if new column is added
            var missingColumns = GetMissingColumns(Results.Columns);

            if (missingColumns.Count > 0)
            {
                AddMissingColumns(missingColumns, Results, OnColumnAdded);
            }

            // Each cell is filled from CurrentResult or with an empty-string cell, so every cell
            // holds a GridCell; CalculateDifferences relies on this when it casts each cell and
            // reads Value.
            _uiDispatcher.Invoke(() =>
            {
                DataRow row = Results.NewRow();


                foreach (DataColumn column in Results.Columns)
                {
                    if (CurrentResult.Parameters.ContainsKey(column.ColumnName))
                    {
                        row[column.ColumnName] = new GridCell { Value = CurrentResult.Parameters[column.ColumnName] };
                    }
                    else
                    {
                        row[column.ColumnName] = new GridCell { Value = "" };
                    }
                }

                Results.Rows.Add(row);

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Results"));
            });

            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Results"));
        }

        /// <summary>
        /// Raises ColumnAdded; passed to AddMissingColumns as its ColumnUpdateDelegate.
        /// </summary>
        protected void OnColumnAdded(string columnName, int index)
        {
            ColumnAdded?.Invoke(this, new ColumnAddedEventArgs { ColumnName = columnName, Index = index });
        }

        /// <summary>
        /// Returns the CurrentResult keys that have no column of that name, including an empty key,
        /// which AddMissingColumns then skips.
        /// </summary>
        private HashSet<string> GetMissingColumns(DataColumnCollection Columns)
        {
            HashSet<string> existingColumns = new HashSet<string>();
            foreach (DataColumn column in Columns)
            {
                existingColumns.Add(column.ColumnName);
            }

            //see if we have any values in our new result that is not in existing columns
            HashSet<string> missingColumns = new HashSet<string>();
            foreach (string propertyName in CurrentResult.Parameters.Keys)
            {
                if (!missingColumns.Contains(propertyName) && !existingColumns.Contains(propertyName))
                {
                    missingColumns.Add(propertyName);
                }
            }

            return missingColumns;
        }

        /// <summary>
        /// Adds each missing name as a GridCell column. Names containing a colon are inserted
        /// beside columns that share the text before the first colon; other names are appended.
        /// Existing rows then get empty cells, and del reports the name and an index.
        /// </summary>
        private void AddMissingColumns(HashSet<string> missingColumns, DataTable table, ColumnUpdateDelegate del)
        {
            foreach (string missingColumn in missingColumns)
            {
                if (!string.IsNullOrEmpty(missingColumn))
                {
                    if (missingColumn.Contains(":"))
                    {
                        // Walks the columns to find the insertion ordinal. Example: columns
                        // Result, Ping:A, Ping:C, Dns:X and missing Ping:B. Result does not match,
                        // so index becomes 1. At Ping:A the next column is Ping:C and Ping:B sorts
                        // between them, so index becomes 2 and Ping:B lands before Ping:C. A
                        // missing Ping:0 fits no gap and stops at Ping:C, whose next column is
                        // Dns:X, giving 3, the end of the group.
                        int index = 0;
                        string missingColumnType = missingColumn.Split(':')[0];
                        foreach (DataColumn col in table.Columns)
                        {
                            string testType = col.ColumnName.Split(':')[0];
                            // The last column has no next column and is never a stopping point.
                            // Reaching it leaves index equal to the column count, which appends
                            // the column; this still places it after a matching group that ends
                            // the table, and it is the result when no group matches.
                            if (index + 1 < table.Columns.Count)
                            {
                                string nextColumnName = table.Columns[index + 1].ColumnName;
                                string nextTestType = nextColumnName.Split(':')[0];

                                //If our property name has the same prefix as this test (i.e. it is the same builder action)
                                if (testType == missingColumnType)
                                {
                                    //stop here if the next column belongs to another builder action, or if our missing
                                    //property name sorts between this column and the next one.
                                    if (nextTestType != missingColumnType || (missingColumn.CompareTo(col.ColumnName) > 0 && missingColumn.CompareTo(nextColumnName) < 0))
                                    {
                                        index++;
                                        break;
                                    }
                                }
                            }

                            index++;
                        }

                        _uiDispatcher.Invoke(() =>
                        {
                            DataColumn newColumn = table.Columns.Add(missingColumn, typeof(GridCell));
                            newColumn.SetOrdinal(index);
                            FillNewColumn(table, newColumn);

                            del.Invoke(missingColumn, index);
                        });
                    }
                    else
                    {
                        _uiDispatcher.Invoke(() =>
                        {
                            table.Columns.Add(missingColumn, typeof(GridCell));
                            FillNewColumn(table, table.Columns[missingColumn]);
                            // The index reported here is the column count after the add, one past
                            // the new column's ordinal.
                            del.Invoke(missingColumn, table.Columns.Count);
                        });
                    }
                }
            }
        }

        /// <summary>
        /// New columns hold DBNull in existing rows, so those rows get an empty GridCell. The cast
        /// in CalculateDifferences would otherwise yield null.
        /// </summary>
        private static void FillNewColumn(DataTable table, DataColumn column)
        {
            foreach (DataRow existingRow in table.Rows)
            {
                existingRow[column] = new GridCell { Value = "" };
            }
        }

        /// <summary>
        /// Picks the key prefix for a builder action: nodeName, or else pluginName-pluginCommand,
        /// then appends 1, 2 and so on while the candidate is itself a key in dict. Example: empty
        /// nodeName, plugin Plug, command Cmd, with Plug-Cmd already a key, gives Plug-Cmd1; if
        /// that is also a key, the result is Plug-Cmd2.
        /// </summary>
        private string GetUniquePropertyName(string pluginName, string pluginCommand, string nodeName, IDictionary<string, object> dict)
        {
            string propertyBaseName = nodeName;

            if (string.IsNullOrEmpty(propertyBaseName))
            {
                propertyBaseName = pluginName + "-" + pluginCommand;
            }

            //test if existing node name already exists- if so, append 1, 2 etc.
            string testBaseName = propertyBaseName;
            int count = 1;
            while (dict.ContainsKey(propertyBaseName))
            {
                propertyBaseName = testBaseName + count;
                count++;
            }

            return propertyBaseName;
        }

        /// <summary>
        /// Turns envelopes into column keys and values. Each key gets propertyBaseName plus a colon
        /// when a base name is given, and single-value summaries use the key Result when it is not.
        /// </summary>
        private Dictionary<string, object> GetActionResultDescription(List<ObvilixResultEnvelope> results, bool success, string propertyBaseName = "")
        {
            Dictionary<string, object> result = new Dictionary<string, object>();

            string description = "";

            if (!string.IsNullOrEmpty(propertyBaseName))
            {
                propertyBaseName += ":";
            }

            // On success with a null or empty list, nothing is added and the returned dictionary
            // is empty, even though description is set.
            if (success)
            {
                description = "Success";

                if (results != null && results.Count > 0)
                {
                    if (results.Count == 1)
                    {
                        // A lone string becomes the single value under the base key; with base
                        // Ping, the key is Ping: with its trailing colon.
                        if (results[0].Result.Result is string)
                        {
                            description = results[0].Result.Result as string;

                            if(string.IsNullOrWhiteSpace(propertyBaseName))
                            {
                                propertyBaseName = "Result";
                            }

                            result.Add(propertyBaseName, description);
                            return result;
                        }
                        else if (results[0].Result.Result is System.Collections.IEnumerable)
                        {
                            var enumerable = results[0].Result.Result as System.Collections.IEnumerable;
                            if (enumerable.Cast<object>().Count() != 1)
                            {
                                description = enumerable.Cast<object>().Count() + " items returned";

                                if (string.IsNullOrWhiteSpace(propertyBaseName))
                                {
                                    propertyBaseName = "Result";
                                }

                                result.Add(propertyBaseName, description);
                                return result;
                            }
                        }

                        //attempt to flatten
                        var flattened = results[0].Result?.Result?.ToFlattenedDictionary();
                        // Each flattened member becomes its own key under the prefix; a null
                        // payload yields no keys.
                        if (flattened != null)
                        {
                            foreach (var item in flattened)
                            {
                                result.Add(propertyBaseName + item.Key, item.Value);
                            }
                        }

                        return result;
                    }
                    else
                    {
                        // Several envelopes are summarised as a count rather than listed, for
                        // example 4 items returned.
                        description = results.Count + " items returned";

                        if (string.IsNullOrWhiteSpace(propertyBaseName))
                        {
                            propertyBaseName = "Result";
                        }

                        result.Add(propertyBaseName, description);
                        return result;
                    }
                }
            }
            else
            {
                // On failure only failed envelopes are read. Their messages are joined with new
                // lines under one Error key, so messages A then B give A, a newline, then B. The
                // first failure without a message is flattened whole, envelope included, and ends
                // the scan, so later failures are not read.
                description = "Failed";

                if (results != null)
                {
                    foreach (ObvilixResultEnvelope r in results)
                    {
                        if (!r.Result.IsSuccessful)
                        {
                            if (string.IsNullOrEmpty(r.Result.ErrorMessage))
                            {
                                var flattened = ((object)r).ToFlattenedDictionary();
                                {
                                    if(flattened == null)
                                    {
                                        break;
                                    }

                                    foreach (var item in flattened)
                                    {
                                        result.Add(propertyBaseName + item.Key, item.Value);
                                    }
                                }
                                break;
                            }
                            else
                            {
                                string errorKey = propertyBaseName + "Error";
                                result[errorKey] = result.ContainsKey(errorKey) ? result[errorKey] + Environment.NewLine + r.Result.ErrorMessage : r.Result.ErrorMessage;
                            }
                        }
                    }
                }
            }

            return result;
        }

        private void CalculateDifferences()
        {
            bool highlight = false;

            // No baseline, or an empty one, means nothing is compared or highlighted.
            if (LastResults == null || LastResults.Columns.Count == 0)
            {
                return;
            }

            // Columns and rows are matched by position, not by name, so an inserted column shifts
            // every later one, and any column whose name no longer lines up is flagged in full.
            // Cells are flagged through the GridCell references that ItemArray returns, so rows
            // need not be written back.
            for (int columnIter = 0; columnIter < Results.Columns.Count; columnIter++)
            {
                // Columns beyond the old table's width are new, so every cell in them is flagged.
                if (columnIter >= LastResults.Columns.Count)
                {
                    for (int rowIter = 0; rowIter < Results.Rows.Count; rowIter++)
                    {
                        var currentCell = Results.Rows[rowIter].ItemArray[columnIter] as GridCell;
                        currentCell.Highlight = true;
                        highlight = true;
                    }
                    continue;
                }

                if (LastResults.Columns[columnIter].ColumnName != Results.Columns[columnIter].ColumnName)
                {
                    for (int rowIter = 0; rowIter < Results.Rows.Count; rowIter++)
                    {
                        var currentCell = Results.Rows[rowIter].ItemArray[columnIter] as GridCell;
                        currentCell.Highlight = true;
                        highlight = true;
                    }
                }

                for (int rowIter = 0; rowIter < Results.Rows.Count; rowIter++)
                {
                    // Rows beyond the old table's row count have no counterpart and are flagged.
                    if (rowIter >= LastResults.Rows.Count)
                    {
                        var currentCell = Results.Rows[rowIter].ItemArray[columnIter] as GridCell;
                        currentCell.Highlight = true;
                        highlight = true;
                        continue;
                    }


                    var resultsCell = Results.Rows[rowIter].ItemArray[columnIter] as GridCell;
                    var resultsValue = resultsCell.Value;
                    var lastResultsValue = (LastResults.Rows[rowIter].ItemArray[columnIter] as GridCell).Value;

                    if (lastResultsValue == null && resultsValue == null)
                    {
                        continue;
                    }

                    // Two nulls count as equal; otherwise a null on either side or a failed Equals
                    // flags the cell. Example: old Success and new Failed are flagged.
                    if ((lastResultsValue == null && resultsValue != null) || !lastResultsValue.Equals(resultsValue))
                    {
                        var currentCell = Results.Rows[rowIter].ItemArray[columnIter] as GridCell;
                        currentCell.Highlight = true;
                        highlight = true;
                    }
                }
            }

            if (highlight)
            {
                Highlight?.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// Keeps the current table as the baseline for the next CalculateDifferences and starts an
        /// empty one. Resetting CurrentResult makes the next result begin a new parameter set, and
        /// the empty table makes ProcessNewColumns rebuild the columns.
        /// </summary>
        public void Clear()
        {
            LastResults = Results;
            Results = new DataTable();

            ClearResults?.Invoke(this, new EventArgs());

            CurrentResult = null;

            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Results"));
        }
    }
}
