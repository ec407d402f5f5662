/*
 * Turns one result payload into a flat list of name/value rows for binding, and flags rows that
 * differ from the rows shown before the last clear. Clear moves the current rows into LastResults
 * and starts a new collection. ProcessResult appends flattened rows on the UI thread.
 * ProcessCompleteResult appends rows and then compares them by position against LastResults,
 * raising Highlight once if anything differs. The expected order is Clear, any number of
 * ProcessResult calls, then ProcessCompleteResult.
 */
using Newtonsoft.Json.Linq;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.Base;
using System;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace Obvilix.Core.ConsoleExtension.Plugins.Runner.TabResults.SingletonResult
{
    public class SingletonViewModel : IDataViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for Results. Clear replaces it instead of emptying it, so the old instance
        /// can live on as LastResults.
        /// </summary>
        private ObservableCollection<SingletonResult> _results;
        public SingletonViewModel()
        {
            Results = new ObservableCollection<SingletonResult>();
            LastResults = new ObservableCollection<SingletonResult>();
        }

        public ObservableCollection<SingletonResult> Results { get
            {
                return _results;
            }
            set
            {
                _results = value;
                // Raising the change makes bound views switch to the new collection after Clear
                // swaps it out.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Results"));
            }
        }

        /// <summary>
        /// Rows from the previous display, which CalculateDifferences compares with Results. It
        /// starts empty, so nothing is highlighted until a Clear has kept earlier rows.
        /// </summary>
        public ObservableCollection<SingletonResult> LastResults { get; set; }

        public event EventHandler Highlight;
        public event PropertyChangedEventHandler PropertyChanged;

        public void Clear()
        {
            // Both swaps run on the UI dispatcher, so a bound view never sees Results replaced
            // from a worker thread.
            Application.Current.Dispatcher.Invoke((Action)(() =>
            {
                LastResults = Results;
                Results = new ObservableCollection<SingletonResult>();
            }));
        }

        public void ProcessResult(ObvilixResultEnvelope result)
        {
            // When the envelope's result carries an inner payload, that payload is flattened.
            // Otherwise the ObvilixResult object itself is flattened, so its own properties become
            // the rows.
            if (result.Result.Result != null)
            {
                var dict = DictionaryExtensions.ToFlattenedDictionary(result.Result.Result);
                if (dict != null)
                {
                    foreach (var property in dict)
                    {
                        // Each row is added through its own synchronous Invoke, so rows keep the
                        // dictionary's order and Results is only changed on the UI thread.
                        Application.Current.Dispatcher.Invoke((Action)(() =>
                        {
                            Results.Add(new SingletonResult
                            {
                                Name = property.Key,
                                Value = property.Value
                            });
                        }));
                    }
                }
            }
            else
            {
                var dict = DictionaryExtensions.ToFlattenedDictionary(result.Result);
                if (dict != null)
                {
                    foreach (var property in dict)
                    {
                        Application.Current.Dispatcher.Invoke((Action)(() =>
                        {
                            Results.Add(new SingletonResult
                            {
                                Name = property.Key,
                                Value = property.Value
                            });
                        }));
                    }
                }
            }
        }

        public void ProcessCompleteResult(ObvilixResultEnvelope result)
        {
            ProcessResult(result);
            CalculateDifferences();
        }

        /// <summary>
        /// Use to calculate a diff between the existing results and the last results displayed on screen
        /// </summary>
        private void CalculateDifferences()
        {
            bool hasChanged = false;
            // With no earlier rows there is nothing to compare against, so no row is highlighted
            // and no event fires.
            if (LastResults == null || LastResults.Count == 0)
            {
                return;
            }
            // Comparison is by position. With last rows [A=1, B=2] and new rows [A=1, B=3, C=4], B
            // differs and C has no counterpart, so both are highlighted. Rows that exist only in
            // LastResults are not counted.
            for (int i = 0; i < Results.Count; i++)
            {
                if (i >= LastResults.Count)
                {
                    hasChanged = true;
                    Results[i].Highlight = true;
                }
                else if (!Results[i].Equals(LastResults[i]))
                {
                    hasChanged = true;
                    Results[i].Highlight = true;
                }
            }
            if (hasChanged)
            {
                Highlight?.Invoke(this, new EventArgs());
            }
        }
    }

    public class SingletonResult : INotifyPropertyChanged
    {
        public string Name { get; set; }

        public object Value { get; set; }

        private bool _highlight;

        public bool Highlight
        {
            get
            {
                return _highlight;
            }
            set
            {
                _highlight = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Highlight"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Two rows match when their names are equal and their values are either both null or agree
        /// under Value.Equals. A boxed 1 against a boxed 1L gives false because the types differ.
        /// Any object that is not a SingletonResult falls back to reference equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            var item = obj as SingletonResult;
            if (item != null)
            {
                if (Name != item.Name)
                {
                    return false;
                }
                if (Value == null && item.Value == null)
                {
                    return true;
                }
                else if (Value == null && item.Value != null)
                {
                    return false;
                }
                else
                {
                    return (Value.Equals(item.Value));
                }
            }
            else
            {
                return base.Equals(obj);
            }
        }
    }
}
