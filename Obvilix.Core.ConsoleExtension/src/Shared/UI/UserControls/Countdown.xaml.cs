/*
 * A WPF user control that shows a countdown with a value, its units and an arc. Setting
 * CurrentValue fires a change callback. When CalculateOwnArcAngle is true, that callback turns
 * CurrentValue and MaxValue into ArcAngle. When it is false, ArcAngle is left for the caller to
 * set.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.UserControls
{
    public partial class Countdown : UserControl
    {
        /// <summary>
        /// Only this property has a change callback. Changing MaxValue, or switching
        /// CalculateOwnArcAngle on, leaves ArcAngle as it is until CurrentValue changes again.
        /// </summary>
        public static readonly DependencyProperty CurrentValueProperty = DependencyProperty.Register("CurrentValue",
            typeof(int), typeof(Countdown), new PropertyMetadata(0, OnCurrentValueChanged));

        public static readonly DependencyProperty MaxValueProperty = DependencyProperty.Register("MaxValue", typeof(int),
            typeof(Countdown), new PropertyMetadata(14));

        public static readonly DependencyProperty UnitsProperty = DependencyProperty.Register("Units", typeof(string),
            typeof(Countdown), new PropertyMetadata("Days"));

        public static readonly DependencyProperty ArcAngleProperty =
            DependencyProperty.Register("ArcAngle", typeof(double), typeof(Countdown), new PropertyMetadata(-90.0));

        public static readonly DependencyProperty CalculateOwnArcAngleProperty = DependencyProperty.Register(
            "CalculateOwnArcAngle", typeof(bool), typeof(Countdown), new PropertyMetadata(true));

        public int CurrentValue
        {
            get => (int)GetValue(CurrentValueProperty);
            set => SetValue(CurrentValueProperty, value);
        }

        public int MaxValue
        {
            get => (int)GetValue(MaxValueProperty);
            set => SetValue(MaxValueProperty, value);
        }

        public string Units
        {
            get => (string)GetValue(UnitsProperty);
            set => SetValue(UnitsProperty, value);
        }

        public double ArcAngle
        {
            get => (double)GetValue(ArcAngleProperty);
            set => SetValue(ArcAngleProperty, value);
        }

        public bool CalculateOwnArcAngle
        {
            get => (bool)GetValue(CalculateOwnArcAngleProperty);
            set => SetValue(CalculateOwnArcAngleProperty, value);
        }

        protected static void OnCurrentValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs args)
        {
            if (d is Countdown countdown && countdown.CalculateOwnArcAngle) countdown.UpdateArc();
        }

        public Countdown()
        {
            InitializeComponent();
        }

        private void UpdateArc()
        {
            // Scales CurrentValue against MaxValue into degrees, then offsets by 90. With MaxValue
            // 14, CurrentValue 7 gives 360 - (180 + 90) = 90, CurrentValue 0 gives 270, and
            // CurrentValue 14 gives -90.
            var angle = 360 - ((360.0 * CurrentValue / MaxValue) + 90);
            // When CurrentValue equals MaxValue the result is exactly -90, the same as the
            // ArcAngle default, so it is set to -89.9 instead.
            if (angle == -90) angle = -89.9;
            ArcAngle = angle;
        }
    }
}
