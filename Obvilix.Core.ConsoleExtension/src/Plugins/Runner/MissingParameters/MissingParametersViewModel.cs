/*
 * Tracks a collection of input parameter builders for a dialog and keeps a single IsValid flag in
 * step with them. Replacing Items moves the collection-changed subscription to the new collection.
 * Each add or remove then hooks or unhooks the affected items' PropertyChanged and recomputes
 * validity. Title, IsValid and MaxWidth raise PropertyChanged for binding, but assigning Items
 * does not.
 */
using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
namespace Obvilix.Core.ConsoleExtension.Plugins.Runner.MissingParameters;
public class MissingParametersViewModel : INotifyPropertyChanged
{
    private string _title;
    private bool _isValid;
    private ObservableCollection<InputParameterBuilder> _items;
    private double _maxWidth;
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Assigning through the property rather than the field subscribes to CollectionChanged, so
    /// items added later are tracked.
    /// </summary>
    public MissingParametersViewModel()
    {
        Items = new ObservableCollection<InputParameterBuilder>();
    }
    public string Title
    {
        get => _title;
        set
        {
            _title = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Title)));
        }
    }
    public bool IsValid
    {
        get => _isValid;
        set
        {
            _isValid = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsValid)));
        }
    }
    public ObservableCollection<InputParameterBuilder> Items
    {
        get => _items;
        set
        {
            // Unhook the old collection first so its later changes no longer update this model.
            if (_items != null)
            {
                _items.CollectionChanged -= _items_CollectionChanged;
            }
            _items = value;
            if (_items != null)
            {
                _items.CollectionChanged += _items_CollectionChanged;
            }
        }
    }
    private void _items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.OldItems != null)
        {
            foreach (var item in e.OldItems)
            {
                ((InputParameterBuilder)item).PropertyChanged -= Item_PropertyChanged;
            }
        }
        if (e.NewItems != null)
        {
            foreach (var item in e.NewItems)
            {
                ((InputParameterBuilder)item).PropertyChanged += Item_PropertyChanged;
            }
        }
        // Adds and removes change the aggregate even when no item property fires, so the name
        // IsValid is passed to get past the filter in Item_PropertyChanged.
        Item_PropertyChanged(this, new PropertyChangedEventArgs(nameof(InputParameterBuilder.IsValid)));
    }
    private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(InputParameterBuilder.IsValid) || e.PropertyName == nameof(InputParameterBuilder.Value))
        {
            // Starts true, so an empty collection counts as valid; with three items where one
            // provider is invalid, the AND yields false.
            var isValid = true;
            foreach (var inputParameterBuilder in Items)
            {
                isValid &= inputParameterBuilder.ValueProvider.IsValid;
            }
            IsValid = isValid;
        }
    }
    public double MaxWidth
    {
        get => _maxWidth;
        set
        {
            _maxWidth = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(MaxWidth)));
        }
    }
}
