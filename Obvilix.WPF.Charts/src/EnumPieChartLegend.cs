using LiveCharts.Wpf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Obvilix.WPF.Charts
{
  /// <summary>
  /// Legend for a pie chart that activates when clicked
  /// </summary>
  public partial class EnumPieChartLegend : UserControl, IChartLegend
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="EnumPieChartLegend"/> class.
    /// </summary>
    public EnumPieChartLegend()
    {
      InitializeComponent();
      this.DataContext = this;
    }

    public event EventHandler<LegendClickEventArgs> LegendClicked;
    public event PropertyChangedEventHandler PropertyChanged;

    private List<SeriesViewModel> _series;

    /// <summary>
    /// Gets the series.
    /// </summary>
    /// <value>
    /// The series.
    /// </value>
    public List<SeriesViewModel> Series
    {
      get { return _series; }
      set
      {
        _series = value;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Series)));
      }
    }

    private void Grid_MouseDown(object sender, MouseButtonEventArgs e)
    {
      SeriesViewModel vm = ((FrameworkElement)sender).DataContext as SeriesViewModel;

      if (vm == null) return;

      LegendClicked?.Invoke(this, new LegendClickEventArgs(vm));
    }
  }

  public class LegendClickEventArgs : EventArgs
  {
    private SeriesViewModel _vm;
    public LegendClickEventArgs(SeriesViewModel vm)
    {
      _vm = vm;
    }

    public SeriesViewModel SeriesViewModel
    {
      get { return _vm; }
    }
  }
}
