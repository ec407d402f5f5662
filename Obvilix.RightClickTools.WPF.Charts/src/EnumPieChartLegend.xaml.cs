/*
 * A chart legend that binds to itself to list the series LiveCharts hands it. A mouse press on an
 * entry raises LegendClicked with that entry's SeriesViewModel, and EnumPieChart uses that entry's
 * title to select the matching items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using LiveCharts.Wpf;
using LiveCharts.Wpf.Charts.Base;

namespace Obvilix.RightClickTools.WPF.Charts
{
    /// <summary>
    /// Interaction logic for EnumPieChartLegend.xaml
    /// </summary>
    public partial class EnumPieChartLegend : UserControl, IChartLegend, INotifyPropertyChanged
    {
        private List<SeriesViewModel> _series;
        public event EventHandler<LegendClickEventArgs> LegendClicked;
        /// <summary>
        /// LiveCharts assigns this through IChartLegend. The setter raises PropertyChanged so
        /// bindings to Series refresh.
        /// </summary>
        public List<SeriesViewModel> Series
        {
            get { return _series; }
            set
            {
                _series = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Series"));
            }
        }

        public EnumPieChartLegend()
        {
            InitializeComponent();
            DataContext = this;
        }

        /// <summary>
        /// Reads the SeriesViewModel from the clicked element's DataContext. A click on an element
        /// without one raises no event.
        /// </summary>
        private void Grid_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            SeriesViewModel vm = (sender as FrameworkElement).DataContext as SeriesViewModel;
            if(vm == null)
                return;
                
            LegendClicked?.Invoke(this, new LegendClickEventArgs(vm));
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// Carries the clicked legend entry's SeriesViewModel to LegendClicked subscribers.
    /// </summary>
    public class LegendClickEventArgs : EventArgs
    {
        private readonly SeriesViewModel _vm;

        public LegendClickEventArgs(SeriesViewModel vm)
        {
            _vm = vm;
        }

        public SeriesViewModel SeriesViewModel { get {
                return _vm;
            } }
    }
}
