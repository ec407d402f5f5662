// Stand-in for LiveCharts.Wpf: an axis of a cartesian chart, set in XAML by Obvilix.WPF.Charts/Obvilix.RightClickTools.WPF.Charts
// (<lvc:Axis Title= LabelFormatter= Labels=/> with bindings). A Freezable, so bindings in it find the chart's
// DataContext; the chart redraws when it changes.
using System;
using System.Collections.Generic;
using System.Windows;

namespace LiveCharts.Wpf
{
    public class Axis : Freezable
    {
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register(nameof(Title), typeof(string), typeof(Axis));

        public static readonly DependencyProperty LabelFormatterProperty =
            DependencyProperty.Register(nameof(LabelFormatter), typeof(Func<double, string>), typeof(Axis));

        public static readonly DependencyProperty LabelsProperty =
            DependencyProperty.Register(nameof(Labels), typeof(IList<string>), typeof(Axis));

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        /// <summary>Turns a value on the axis into its label.</summary>
        public Func<double, string> LabelFormatter
        {
            get => (Func<double, string>)GetValue(LabelFormatterProperty);
            set => SetValue(LabelFormatterProperty, value);
        }

        /// <summary>Labels of the axis' rows, by index.</summary>
        public IList<string> Labels
        {
            get => (IList<string>)GetValue(LabelsProperty);
            set => SetValue(LabelsProperty, value);
        }

        protected override Freezable CreateInstanceCore() => new Axis();
    }
}
