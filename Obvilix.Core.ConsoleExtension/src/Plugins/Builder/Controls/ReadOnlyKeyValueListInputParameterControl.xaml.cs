/*
 * Exposes a list of input parameter builders and a collection of predecessor nodes to XAML as
 * two-way bindable dependency properties. The selected item is held in an ordinary CLR property,
 * which raises PropertyChanged so bindings can follow it. The change callback registered for
 * ItemsSource only checks the sender's type.
 */
using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.Controls;

/// <summary>
/// Interaction logic for ReadOnlyKeyValueListInputParameterControl.xaml
/// </summary>
public partial class ReadOnlyKeyValueListInputParameterControl : UserControl, INotifyPropertyChanged
{
    public static DependencyProperty PredecessorsProperty =
        DependencyProperty.Register("Predecessors", typeof(ObservableCollection<GBNode>), typeof(ReadOnlyKeyValueListInputParameterControl),
            new FrameworkPropertyMetadata(null,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

    public static DependencyProperty ItemsSourceProperty =
        DependencyProperty.Register("ItemsSource", typeof(ObservableCollection<InputParameterBuilder>), typeof(ReadOnlyKeyValueListInputParameterControl),
            new FrameworkPropertyMetadata(null,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                OnItemsSourceChanged));

    /// <summary>
    /// Backing storage for SelectedInput; it is not a dependency property, so the
    /// INotifyPropertyChanged event is what bindings observe.
    /// </summary>
    private InputParameterBuilder _selectedInput { get; set; }

    public InputParameterBuilder SelectedInput
    {
        get { return _selectedInput; }
        set
        {
            _selectedInput = value;
            // The event is raised on every assignment, even when the same item is set again.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedInput)));


        }
    }

    public ObservableCollection<GBNode> Predecessors
    {
        get { return (ObservableCollection<GBNode>)GetValue(PredecessorsProperty); }
        set { SetValue(PredecessorsProperty, value); }
    }

    public ObservableCollection<InputParameterBuilder> ItemsSource
    {
        get { return (ObservableCollection<InputParameterBuilder>)GetValue(ItemsSourceProperty); }
        set { SetValue(ItemsSourceProperty, value); }
    }


    public ReadOnlyKeyValueListInputParameterControl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Runs whenever ItemsSource is replaced, but does not act on the new collection.
    /// </summary>
    private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not ReadOnlyKeyValueListInputParameterControl)
            return;

        var value = e.NewValue;
    }

    private static void OnSelectedInputParameterChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {

    }

    public event PropertyChangedEventHandler? PropertyChanged;
}
