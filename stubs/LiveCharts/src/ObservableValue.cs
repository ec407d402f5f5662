// Stand-in for LiveCharts (core, LiveCharts.Defaults): a single chart value that tells when it changes. Written from
// the callers in Obvilix.WPF.Charts/Obvilix.RightClickTools.WPF.Charts (new ObservableValue(1), Value++ / Value--); charts redraw on PropertyChanged.
using System.ComponentModel;

namespace LiveCharts.Defaults
{
    public class ObservableValue : INotifyPropertyChanged
    {
        private double _value;

        public ObservableValue(double value)
        {
            _value = value;
        }

        public double Value
        {
            get => _value;
            set
            {
                _value = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Value)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
