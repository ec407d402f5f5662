/*
 * Configures a start node through a WPF control. Its dependency properties hold the console action
 * view model, the lists of input parameters and the view type names, all supplied from outside
 * through bindings. The constructor sets the inner Grid's DataContext to the control itself. The
 * XAML inside Grid therefore binds straight to these properties, while the control keeps the
 * DataContext it inherits from its parent. Most properties are registered without metadata, so
 * their getters return null until a value is set, and the as cast also yields null for a value of
 * another type.
 */
using Obvilix.Core.Plugins.BuilderAction.Abstractions;
using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.Controls
{
    /// <summary>
    /// Interaction logic for ConfigureStartNodeControl.xaml
    /// </summary>
    public partial class ConfigureStartNodeControl : UserControl
    {
        /// <summary>
        /// Only the Action setter raises this event; values that bindings write through SetValue
        /// bypass that setter and raise nothing here.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public static DependencyProperty ActionProperty =
            DependencyProperty.Register(
            "Action",
            typeof(ViewModel.ConsoleActionViewModel),
            typeof(ConfigureStartNodeControl));

        public ViewModel.ConsoleActionViewModel Action
        {
            get { return GetValue(ActionProperty) as ViewModel.ConsoleActionViewModel; }
            // Stores the value first, so handlers of the event already read the new Action through
            // the getter.
            set { SetValue(ActionProperty, value); OnPropertyChanged("Action"); }
        }

        public static DependencyProperty AvailableCustomInputParametersProperty =
            DependencyProperty.Register(
            "AvailableCustomInputParameters",
            typeof(IEnumerable<InputParameterBuilder>),
            typeof(ConfigureStartNodeControl));

        public ConfigureStartNodeControl()
        {
            InitializeComponent();
            Grid.DataContext = this;
        }


        public IEnumerable<InputParameterBuilder> AvailableCustomInputParameters
        {
            get { return GetValue(AvailableCustomInputParametersProperty) as IEnumerable<InputParameterBuilder>; }
            set { SetValue(AvailableCustomInputParametersProperty, value); }
        }

        public static DependencyProperty CustomInputParametersProperty =
            DependencyProperty.Register(
            "CustomInputParameters",
            typeof(IEnumerable<InputParameterBuilder>),
            typeof(ConfigureStartNodeControl));

        public IEnumerable<InputParameterBuilder> CustomInputParameters
        {
            get { return GetValue(CustomInputParametersProperty) as IEnumerable<InputParameterBuilder>; }
            set { SetValue(CustomInputParametersProperty, value); }
        }

        public static DependencyProperty AvailableViewTypesProperty =
            DependencyProperty.Register(
            "AvailableViewTypes",
            typeof(IEnumerable<string>),
            typeof(ConfigureStartNodeControl));

        public IEnumerable<string> AvailableViewTypes
        {
            get { return GetValue(AvailableViewTypesProperty) as IEnumerable<string>; }
            set { SetValue(AvailableViewTypesProperty, value); }
        }

        /// <summary>
        /// This is the only property here registered with a change callback, which WPF invokes on
        /// every change of the value, including changes made by a binding.
        /// </summary>
        public static DependencyProperty AvailableInputParametersProperty =
            DependencyProperty.Register(
            "AvailableInputParameters",
            typeof(IEnumerable<InputParameterBuilder>),
            typeof(ConfigureStartNodeControl),
            new PropertyMetadata(AvailableInputParametersPropertyChanged)
            );

        public IEnumerable<InputParameterBuilder> AvailableInputParameters
        {
            get { return GetValue(AvailableInputParametersProperty) as IEnumerable<InputParameterBuilder>; }
            set
            {
                SetValue(AvailableInputParametersProperty, value);
            }
        }

        private static void AvailableInputParametersPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }
    }
}
