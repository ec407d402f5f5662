using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Obvilix.Core.Common.Collections;

/// <summary>
/// The children of an <see cref="ITreeNode"/>. Besides the collection changes it reports every
/// property change of a child or of any node further down as <see cref="ChildPropertyChanged"/>.
/// </summary>
public class ObservableTree : ObservableCollection<ITreeNode>
{
    public event EventHandler<ChildPropertyChangedEventArgs> ChildPropertyChanged;

    /// <summary>
    /// Tells listeners to re-read the whole collection.
    /// </summary>
    public void InvokeCollectionChanged()
    {
        OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
    }

    protected override void InsertItem(int index, ITreeNode item)
    {
        Attach(item);
        base.InsertItem(index, item);
    }

    protected override void SetItem(int index, ITreeNode item)
    {
        Detach(this[index]);
        Attach(item);
        base.SetItem(index, item);
    }

    protected override void RemoveItem(int index)
    {
        Detach(this[index]);
        base.RemoveItem(index);
    }

    protected override void ClearItems()
    {
        foreach (var item in this)
        {
            Detach(item);
        }

        base.ClearItems();
    }

    private void Attach(ITreeNode item)
    {
        if (item is null)
        {
            return;
        }

        item.PropertyChanged += Child_PropertyChanged;

        if (item.Items is not null)
        {
            item.Items.ChildPropertyChanged += Descendant_PropertyChanged;
        }
    }

    private void Detach(ITreeNode item)
    {
        if (item is null)
        {
            return;
        }

        item.PropertyChanged -= Child_PropertyChanged;

        if (item.Items is not null)
        {
            item.Items.ChildPropertyChanged -= Descendant_PropertyChanged;
        }
    }

    private void Child_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        ChildPropertyChanged?.Invoke(this, new ChildPropertyChangedEventArgs(sender, e.PropertyName));
    }

    private void Descendant_PropertyChanged(object sender, ChildPropertyChangedEventArgs e)
    {
        ChildPropertyChanged?.Invoke(this, e);
    }
}
