/*
 * Base for predicate nodes that combine child predicates (And, Or, Not). It keeps PropertyChanged
 * handlers attached to the current children as the collection is replaced or edited, and re-raises
 * any child change as "ChildProperty". It also offers recursive removal and parent lookup over the
 * tree.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph
{
  [DataContract]
  [KnownType(typeof(And))]
  [KnownType(typeof(Or))]
  [KnownType(typeof(Not))]
  public abstract class ParentPredicate : IPredicate
	{
    private string _name;
    [DataMember]
    public string Name
    {
      get => _name;
      protected set
      {
        _name = value;
        OnPropertyChanged(nameof(Name));
      }
    }

    /// <summary>
    /// _knownChildren is a snapshot of the last seen children; ObservableCollection.Clear raises
    /// Reset without OldItems, so without it removed children could not be unsubscribed.
    /// </summary>
    private ObservableCollection<IPredicate> _children = null;
    private List<IPredicate> _knownChildren = null;
    [DataMember]
    public ObservableCollection<IPredicate> Children
    {
      get => _children;
      set
      {
        // Detach from the old collection and its items first, or a replaced collection would keep
        // raising ChildProperty on this node.
        if (_children != null)
        {
          _children.CollectionChanged -= Children_CollectionChanged;
          foreach (var child in Children)
            child.PropertyChanged -= Child_PropertyChange;
        }

        _children = value;

        if (_children != null)
        {
          _children.CollectionChanged += Children_CollectionChanged;
          foreach (var child in Children)
            child.PropertyChanged += Child_PropertyChange;
        }
        // Snapshot the new children so that a later Reset can unsubscribe them.
        _knownChildren = _children != null ? new List<IPredicate>(_children) : null;

        OnPropertyChanged(nameof(Children));
      }
    }

    void Children_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
      switch (e.Action)
      {
        case NotifyCollectionChangedAction.Add:
          foreach (IPredicate p in e.NewItems)
            p.PropertyChanged += Child_PropertyChange;
          break;
        case NotifyCollectionChangedAction.Remove:
          foreach (IPredicate p1 in e.OldItems)
            p1.PropertyChanged -= Child_PropertyChange;
          break;
        case NotifyCollectionChangedAction.Replace:
          foreach (IPredicate p1 in e.NewItems)
            p1.PropertyChanged += Child_PropertyChange;
          foreach (IPredicate p2 in e.OldItems)
            p2.PropertyChanged -= Child_PropertyChange;
          break;
        // Handlers on every snapshot item are removed before all current children are subscribed
        // again, so a child that survives the reset ends up with one handler, not two.
        case NotifyCollectionChangedAction.Reset:
          if (e.NewItems != null)
          {
            foreach (IPredicate p1 in e.NewItems)
              p1.PropertyChanged += Child_PropertyChange;
          }
          if (e.OldItems != null)
          {
            foreach (IPredicate p2 in e.OldItems)
              p2.PropertyChanged -= Child_PropertyChange;
          }
          if (_knownChildren != null)
          {
            foreach (IPredicate p3 in _knownChildren)
              p3.PropertyChanged -= Child_PropertyChange;
          }
          foreach (IPredicate p in Children)
            p.PropertyChanged += Child_PropertyChange;
          break;
        case NotifyCollectionChangedAction.Move:
        default:
          break;
      }
      // Refreshed after every change, so the snapshot matches the collection for the next Reset.
      _knownChildren = _children != null ? new List<IPredicate>(_children) : null;
    }

    /// <summary>
    /// A nested ParentPredicate raises its own ChildProperty, which its parent catches here, so a
    /// leaf edit climbs level by level to the root.
    /// </summary>
    private void Child_PropertyChange(object sender, PropertyChangedEventArgs e)
    {
      OnPropertyChanged("ChildProperty");
    }

    public ParentPredicate()
    {
      Children = new ObservableCollection<IPredicate>();
    }

    /// <summary>
    /// Removes the predicate and stops if it is a direct child; otherwise recurses into every child
    /// ParentPredicate, so the same instance can be removed from more than one branch. A predicate
    /// absent from the tree leaves it unchanged.
    /// </summary>
    public void RemovePredicate(IPredicate predicate)
    {
      if (Children.Remove(predicate))
        return;
      foreach (var child in Children)
      {
        if (child is ParentPredicate pp)
          pp.RemovePredicate(predicate);
      }
    }

    /// <summary>
    /// Depth-first search for the node whose Children directly hold the predicate: for And(a,
    /// Or(b)), FindParent(b) returns the Or. Null means the predicate is not below this node.
    /// </summary>
    public ParentPredicate FindParent(IPredicate predicate)
    {
      if (Children.Contains(predicate))
        return this;
      foreach (var child in Children)
      {
        if (child is ParentPredicate pp)
        {
          var parent = pp.FindParent(predicate);
          if (parent != null)
            return parent;
        }
      }
      return null;
    }

    public abstract bool Evaluate(IDictionary<string, object> parameters);

    public event PropertyChangedEventHandler PropertyChanged;

    private void OnPropertyChanged(string property)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
    }
  }
}
