/*
 * A grid cell that raises PropertyChanged on every set of Value or Highlight, so bindings see
 * changes made in place; DataGridViewModel fills cells with these and flags the changed ones
 * through Highlight.
 */
using System.ComponentModel;

namespace Obvilix.Core.ConsoleExtension.Plugins.Runner.TabResults.DataGridResult
{
    public class GridCell : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private object _value;
        public object Value
        {
            get { return _value; }
            set { _value = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Value")); }
        }

        private bool _highlight;
        public bool Highlight
        {
            get { return _highlight; }
            set { _highlight = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Highlight")); }
        }
    }
}
