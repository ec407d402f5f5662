/*
 * Implements a numeric spinner whose nullable integer Value stays within optional MinValue and
 * MaxValue bounds. The buttons step Value by one through the CLR setter, which drops out-of-range
 * values. Writes that reach the dependency property directly, such as two-way bindings, are
 * clamped by the coercion callback instead.
 */
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Obvilix.WPF.Controls
{
    /// <summary>
    /// IntegerUpDown.xaml 的交互逻辑
    /// </summary>
    public partial class IntegerUpDown : UserControl, IComponentConnector
    {

        private static void ValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {

        }

        private static object CoerceValue(DependencyObject d, object value)
        {
            // A null value passes through uncoerced, and an unset bound is not checked; otherwise
            // the value is clamped, e.g. with MinValue 1 and MaxValue 10, 15 becomes 10 and -3
            // becomes 1.
            var c = d as IntegerUpDown;
            var v = value as int?;
            if (v == null) return v;

            if (c.MaxValue != null && v > c.MaxValue)
                return c.MaxValue;
            if (c.MinValue != null && v < c.MinValue)
                return c.MinValue;

            return v;

        }


        public IntegerUpDown()
        {
            InitializeComponent();
            // RootGrid exists only after InitializeComponent, and this makes its bindings resolve
            // against this control's properties.
            RootGrid.DataContext = this;
        }


        public static DependencyProperty ValueProperty
            = DependencyProperty.Register("Value", typeof(int?), typeof(IntegerUpDown),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(ValueChanged), new CoerceValueCallback(CoerceValue)));

        public int? Value
        {
            get { return GetValue(ValueProperty) as int?; }
            set
            {
                // Out-of-range assignments are ignored rather than clamped, so Value keeps its
                // previous value.
                if (MaxValue != null && value > MaxValue)
                    return;
                if (MinValue != null && value < MinValue)
                    return;
                SetValue(ValueProperty, value);
            }
        }

        public static DependencyProperty MaxValueProperty
            = DependencyProperty.Register("MaxValue", typeof(int?), typeof(IntegerUpDown));

        public int? MaxValue
        {
            get { return GetValue(MaxValueProperty) as int?; }
            set { SetValue(MaxValueProperty, value); }
        }

        public static DependencyProperty MinValueProperty
            = DependencyProperty.Register("MinValue", typeof(int?), typeof(IntegerUpDown));

        public int? MinValue
        {
            get { return GetValue(MinValueProperty) as int?; }
            set { SetValue(MinValueProperty, value); }
        }

        private void ButtonUp_Click(object sender, RoutedEventArgs e)
        {
            // From null, the first step starts at MinValue, or at 0 without one; with MaxValue 5,
            // Value 5 + 1 is dropped by the setter and stays 5.
            if (Value != null)
                Value = Value + 1;
            else if (MinValue != null)
                Value = MinValue;
            else
                Value = 0;
        }

        private void ButtonDoown_Click(object sender, RoutedEventArgs e)
        {
            if (Value != null)
                Value = Value - 1;
            else if (MaxValue != null)
                Value = MaxValue;
            else
                Value = 0;
        }

    }
}
