/*
 * Edits a tree of predicates in a WPF tree view and keeps a set of selection-driven properties in
 * step with it. The root predicate lives in the Condition dependency property and is mirrored into
 * the Conditions collection, which holds at most that one root. Picking a tree item sets
 * SelectedParentPredicate or SelectedLeafPredicate. Their callbacks derive the
 * SelectedConditionIsLeaf and SelectedConditionNotNull flags and point the output-parameter and
 * comparison selections at the chosen leaf. The add and remove commands and the comparison combo
 * box change the tree relative to that selection, then rebuild Conditions. SelectNode then expands
 * the tree and selects a node, waiting for item containers that have not been generated yet.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;
using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;
using Obvilix.Windows.Input;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.Controls
{
    /// <summary>
    /// Interaction logic for ConditionControl.xaml
    /// </summary>
    public partial class ConditionControl : UserControl, INotifyPropertyChanged
    {
        public ConditionControl()
        {
            this.InitializeComponent();
            // Each named element gets this control as its DataContext, so its bindings resolve
            // against the control's own properties.
            this.btn_AddCondition.DataContext = this;
            this.ConditionTree.DataContext = this;
            this.ControlContextMenu.DataContext = this;
            this.mi_RemoveCondition.DataContext = this;
            this.cbo_Output.DataContext = this;
            this.cbo_Condition.DataContext = this;
            this.cc_Value.DataContext = this;

            // The collection must exist before Condition is first set, because
            // ConditionPropertyChanged skips the rebuild while Conditions is null.
            Conditions = new ObservableCollection<IPredicate>();
            // Each command wraps one of the private handlers further down.
            RemoveCondition = new Command(removeCondition, true);
            AddNewCondition = new Command(addNewCondition, true);
            AddNewNotGroup = new Command(addNewNotGroup, true);
            AddNewAndGroup = new Command(addNewAndGroup, true);
            AddNewOrGroup = new Command(addNewOrGroup, true);

            // A context menu sits outside the control's visual tree, so the menu and its item are
            // given the control's name scope. Without it, name lookups made from inside the menu
            // could not find the control's named elements.
            NameScope.SetNameScope(
                this.ControlContextMenu, 
                NameScope.GetNameScope(this)
            );
            NameScope.SetNameScope(
                this.mi_RemoveCondition, 
                NameScope.GetNameScope(this)
            );
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Assumes the control is hosted in a MainWindow; the cast fails for any other host window.
        /// </summary>
        private void Condition_PropertyChanged(object? sender, EventArgs e)
        {
            ((MainWindow)Window.GetWindow(this))
                .FlagUnsavedChanges();
        }

        /// <summary>
        /// The root predicate of the edited tree, two-way by default; its callback rebuilds
        /// Conditions and re-expands the tree.
        /// </summary>
        public static DependencyProperty ConditionProperty =
            DependencyProperty.Register(
                "Condition",
                typeof(IPredicate),
                typeof(ConditionControl),
                new FrameworkPropertyMetadata(
                    null,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    ConditionPropertyChanged
                )
            );

        /// <summary>
        /// Read-only through its key; only the Conditions setter and the code that clears and
        /// refills the collection change it.
        /// </summary>
        private static DependencyPropertyKey ConditionsPropertyKey =
            DependencyProperty.RegisterReadOnly(
                "Conditions",
                typeof(ObservableCollection<IPredicate>),
                typeof(ConditionControl),
                new PropertyMetadata()
            );

        public static readonly DependencyProperty ConditionsProperty =
            ConditionsPropertyKey.DependencyProperty;

        /// <summary>
        /// The parameters a leaf's variable can be bound to; NewOutputParameter adds entries to
        /// this collection.
        /// </summary>
        public static DependencyProperty OutputParametersProperty =
            DependencyProperty.Register(
                "OutputParameters",
                typeof(ObservableCollection<InputParameterBuilder>),
                typeof(ConditionControl),
                new FrameworkPropertyMetadata(
                    null,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault
                )
            );

        /// <summary>
        /// Changing this writes the parameter's name into the selected leaf's variable through
        /// SelectedOutputParameterPropertyChanged.
        /// </summary>
        public static DependencyProperty SelectedOutputParameterProperty =
            DependencyProperty.Register(
                "SelectedOutputParameter",
                typeof(InputParameterBuilder),
                typeof(ConditionControl),
                new FrameworkPropertyMetadata(
                    null,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    SelectedOutputParameterPropertyChanged
                )
            );

        private string _newOutputParameter;

        /// <summary>
        /// Typing a name that is not yet listed creates a string-typed parameter, adds it and
        /// selects it, and selecting it renames the selected leaf's variable. For example, with
        /// only "count" listed, setting "total" adds {Name = "total", Type = string} and selects
        /// it, while setting "count" only stores the text. OutputParameters must be set before a
        /// non-empty value arrives, since the lookup reads it directly.
        /// </summary>
        public string NewOutputParameter
        {
            get { return _newOutputParameter; }
            set
            {
                _newOutputParameter = value;
                if (!string.IsNullOrEmpty(_newOutputParameter))
                {
                    if (!OutputParameters.Select(o => o.Name).Contains(_newOutputParameter))
                    {
                        var param = new InputParameterBuilder
                        {
                            Name = _newOutputParameter,
                            Type = typeof(string)
                        };
                        OutputParameters.Add(param);
                        SelectedOutputParameter = param;
                    }
                }
                // Raised after any selection change, so listeners see the stored text whether or
                // not a parameter was added.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(NewOutputParameter)));
            }
        }

        /// <summary>
        /// Holds the tree's selected item when it is a LeafPredicate and null otherwise;
        /// Condition_SelectedItemChanged sets it.
        /// </summary>
        public static DependencyPropertyKey SelectedLeafPredicatePropertyKey =
            DependencyProperty.RegisterReadOnly(
                "SelectedLeafPredicate",
                typeof(LeafPredicate),
                typeof(ConditionControl),
                new PropertyMetadata(
                    SelectedLeafPredicatePropertyChanged
                )
            );

        public static readonly DependencyProperty SelectedLeafPredicateProperty =
            SelectedLeafPredicatePropertyKey.DependencyProperty;

        /// <summary>
        /// Holds the tree's selected item when it is a ParentPredicate and null otherwise; it is
        /// set from the same item as SelectedLeafPredicate.
        /// </summary>
        public static DependencyPropertyKey SelectedParentPredicatePropertyKey =
            DependencyProperty.RegisterReadOnly(
                "SelectedParentPredicate",
                typeof(ParentPredicate),
                typeof(ConditionControl),
                new PropertyMetadata(
                    SelectedParentPredicatePropertyChanged
                )
            );

        public static readonly DependencyProperty SelectedParentPredicateProperty =
            SelectedParentPredicatePropertyKey.DependencyProperty;

        /// <summary>
        /// The AvailableConditions entry that matches the selected leaf; its change callback does
        /// nothing.
        /// </summary>
        public static DependencyProperty SelectedAvailableConditionProperty =
            DependencyProperty.Register(
                "SelectedAvailableCondition",
                typeof(IPredicate),
                typeof(ConditionControl),
                new FrameworkPropertyMetadata(
                    null,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    new PropertyChangedCallback(SelectedAvailableConditionPropertyChanged)
                )
            );

        /// <summary>
        /// True while the tree has a selection of either kind; addCondition and removeCondition
        /// both branch on it.
        /// </summary>
        public static DependencyPropertyKey SelectedConditionNotNullPropertyKey =
            DependencyProperty.RegisterReadOnly(
                "SelectedConditionNotNull",
                typeof(bool),
                typeof(ConditionControl),
                new PropertyMetadata()
            );
        
        public static readonly DependencyProperty SelectedConditionNotNullProperty =
            SelectedConditionNotNullPropertyKey.DependencyProperty;

        /// <summary>
        /// True only while the selection is a leaf; it decides whether removal and insertion act on
        /// the leaf or the group.
        /// </summary>
        public static DependencyPropertyKey SelectedConditionIsLeafPropertyKey =
            DependencyProperty.RegisterReadOnly(
                "SelectedConditionIsLeaf",
                typeof(bool),
                typeof(ConditionControl),
                new PropertyMetadata()
            );

        public static readonly DependencyProperty SelectedConditionIsLeafProperty =
            SelectedConditionIsLeafPropertyKey.DependencyProperty;

        /// <summary>
        /// Static and shared by every instance. These objects only populate the combo box and are
        /// matched by Name; GetPredicate builds fresh instances instead of inserting these.
        /// </summary>
        public static List<IPredicate> AvailableConditions { get; set; } = new List<IPredicate>()
        {
            new LessThan(),
            new LessThanOrEqualTo(),
            new EqualTo(),
            new GreaterThan(),
            new GreaterThanOrEqualTo()
        };

        /// <summary>
        /// Reads the new root from d rather than from e, then replaces the collection's contents
        /// with it. A null root leaves Conditions empty.
        /// </summary>
        public static void ConditionPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var predicate = d.GetValue(ConditionProperty) as IPredicate;
            var collection = d.GetValue(ConditionsProperty) as ObservableCollection<IPredicate>;
            if (collection != null)
            {
                collection.Clear();
                if (predicate != null)
                {
                    collection.Add(predicate);
                }
            }

            if (d is ConditionControl condition)
            {
                condition.ExpandNodes();
            }
        }

        /// <summary>
        /// Tree item containers only exist once the tree has loaded, so the expansion is repeated
        /// here.
        /// </summary>
        private void ConditionTree_Loaded(object sender, RoutedEventArgs e)
        {
            ExpandNodes();
        }

        /// <summary>
        /// Renames the selected leaf's variable after the chosen parameter. For value types it also
        /// fills in empty data with the type's default, so an int parameter over null data gives 0.
        /// Reference types such as string keep null, and nothing happens unless both a leaf and a
        /// parameter are selected.
        /// </summary>
        public static void SelectedOutputParameterPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var selectedLeafPredicate = d.GetValue(SelectedLeafPredicateProperty) as LeafPredicate;
            var selectedOutputParameter = d.GetValue(SelectedOutputParameterProperty) as InputParameterBuilder;
            if (selectedLeafPredicate != null && selectedOutputParameter != null) 
            {
                selectedLeafPredicate.Variable.Name = selectedOutputParameter.Name;
                if (selectedOutputParameter.Type.IsValueType && selectedLeafPredicate.Variable.Data == null)
                {
                    selectedLeafPredicate.Variable.Data = Activator.CreateInstance(selectedOutputParameter.Type);
                }
            }
        }

        /// <summary>
        /// Recomputes both flags first, because either selection can change alone. Then it points
        /// the parameter and comparison selections at the new leaf, or clears them when no leaf is
        /// selected.
        /// </summary>
        public static void SelectedLeafPredicatePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var newPredicate = e.NewValue as LeafPredicate;
            var selectedParent = d.GetValue(SelectedParentPredicateProperty) as ParentPredicate;

            d.SetValue(
                SelectedConditionIsLeafPropertyKey,
                newPredicate != null
            );
            d.SetValue(
                SelectedConditionNotNullPropertyKey,
                newPredicate != null || selectedParent != null
            );

            if (newPredicate != null)
            {
                var outputParams = d.GetValue(OutputParametersProperty) as ObservableCollection<InputParameterBuilder>;
                // A variable name missing from OutputParameters is added through
                // NewOutputParameter, which also selects it. Otherwise the entry with the same
                // name is selected, which writes the same name back and may fill default data.
                // OutputParameters must be non-null here.
                if (!string.IsNullOrEmpty(newPredicate.Variable.Name)
                    && !outputParams.Select(o => o.Name).Contains(newPredicate.Variable.Name))
                {
                    var condition = d as ConditionControl;
                    if (condition != null) 
                        condition.NewOutputParameter = newPredicate.Variable.Name;
                }
                else
                {
                    foreach (var param in outputParams)
                    {
                        if (param.Name == newPredicate.Variable.Name)
                        {
                            d.SetValue(SelectedOutputParameterProperty, param);
                        }
                    }
                }
                // Matched by Name. When no entry matches, the previous SelectedAvailableCondition
                // stays in place.
                foreach (var condition in AvailableConditions)
                {
                    if (newPredicate.Name == condition.Name)
                    {
                        d.SetValue(SelectedAvailableConditionProperty, condition);
                    }
                }
            }
            else
            {
                // Setting the parameter to null runs its callback, which returns early because no
                // leaf is selected.
                d.SetValue(SelectedOutputParameterProperty, null);
                d.SetValue(SelectedAvailableConditionProperty, null);
            }
        }

        /// <summary>
        /// Only the non-null flag depends on the group selection; the leaf flag is left alone.
        /// </summary>
        public static void SelectedParentPredicatePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var selectedPredicate = d.GetValue(SelectedLeafPredicateProperty) as LeafPredicate;
            var parentPredicate = e.NewValue as ParentPredicate;

            d.SetValue(
                SelectedConditionNotNullPropertyKey,
                selectedPredicate != null || parentPredicate != null
            );
        }

        /// <summary>
        /// Blocks re-entry while the handler below rebuilds the tree, because removing and
        /// reselecting nodes can raise SelectionChanged again.
        /// </summary>
        private bool selectionChanging = false;
        private void Cbo_Condition_SelectionChanged(object sender, SelectionChangedEventArgs args)
        {
            // Only reacts while the combo box is focused or open. Changes pushed in by
            // SelectedLeafPredicatePropertyChanged while the box is idle are ignored.
            if (cbo_Condition.IsFocused || cbo_Condition.IsDropDownOpen)
            {
                if (!selectionChanging)
                {
                    selectionChanging = true;
                    // The parent is found before removal, because removeCondition detaches the
                    // selected node from the tree.
                    ParentPredicate parentPredicate = null;
                    var parentCondition = this.Condition as ParentPredicate;
                    if (parentCondition != null)
                    {
                        if (this.SelectedConditionIsLeaf)
                            parentPredicate = parentCondition.FindParent(SelectedLeafPredicate);
                        else
                            parentPredicate = parentCondition.FindParent(SelectedParentPredicate);
                    }
                    // Builds a new predicate from the chosen entry's name. Only leaf results are
                    // handled, and group names or an unknown name (null) change nothing. It
                    // assumes a leaf is selected, since its variable is copied over.
                    var condition = GetPredicate((cbo_Condition.SelectedValue as IPredicate)?.Name);
                    if (condition is LeafPredicate leafPredicate)
                    {
                        leafPredicate.Variable.Data = SelectedLeafPredicate.Variable.Data;
                        leafPredicate.Variable.Name = SelectedLeafPredicate.Variable.Name;

                        // The old leaf is removed and the replacement is appended to the same
                        // parent, so it moves to the end of the group. For example, changing A in
                        // And(A, B, C) gives And(B, C, A'). If the old leaf was the root,
                        // removeCondition clears the root and the new leaf takes its place.
                        removeCondition();

                        if (parentPredicate != null)
                        {
                            parentPredicate.Children.Add(leafPredicate);
                        }
                        else
                        {
                            this.Condition = leafPredicate;
                        }
                        // When only a child changed, the root reference is unchanged and
                        // ConditionProperty's callback does not run, so the collection is refilled
                        // here.
                        Conditions.Clear();
                        Conditions.Add(this.Condition);
                        this.SetValue(ConditionProperty, this.Condition);
                        SelectNode(this.ConditionTree, leafPredicate);
                    }
                    selectionChanging = false;
                }
            }
        }

        /// <summary>
        /// Passing no target node makes SelectNode only expand the tree.
        /// </summary>
        private void ExpandNodes()
        {
            SelectNode(this.ConditionTree);
        }

        /// <summary>
        /// Walks the generated containers depth first, expanding each one with children and
        /// selecting the one whose item is the node. Items whose container has not been generated
        /// are skipped.
        /// </summary>
        private static void SelectNode(ItemsControl parentContainer, IPredicate node = null)
        {
            foreach (var container in parentContainer.Items)
            {
                // This is a reference comparison, so only the exact predicate instance is
                // selected.
                if (container == node)
                {
                    var item = parentContainer.ItemContainerGenerator.ContainerFromItem(container) as TreeViewItem;
                    if (item != null)
                    {
                        item.IsSelected = true;
                    }
                }
                var currentContainer = parentContainer.ItemContainerGenerator.ContainerFromItem(container) as TreeViewItem;
                if (currentContainer != null && currentContainer.Items.Count > 0)
                {
                    currentContainer.IsExpanded = true;
                    // A container that has just been expanded may not have created its children
                    // yet. The recursion then waits for StatusChanged to report
                    // ContainersGenerated.
                    if (currentContainer.ItemContainerGenerator.Status != System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                    {
                        // Declared before assignment so the lambda can unsubscribe itself, which
                        // makes each wait trigger only one recursion.
                        EventHandler handler = null;
                        handler = (a, b) =>
                        {
                            if (currentContainer.ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                            {
                                currentContainer.ItemContainerGenerator.StatusChanged -= handler;
                                SelectNode(currentContainer, node);
                            }
                        };
                        currentContainer.ItemContainerGenerator.StatusChanged += handler;
                    }
                    else
                    {
                        SelectNode(currentContainer, node);
                    }
                }
            }
        }

        public static void SelectedAvailableConditionPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            
        }

        /// <summary>
        /// Setting this goes through SetValue, so ConditionPropertyChanged rebuilds Conditions when
        /// the root changes.
        /// </summary>
        public IPredicate Condition
        {
            get => GetValue(ConditionProperty) as IPredicate;
            set => SetValue(ConditionProperty, value);
        }

        public ObservableCollection<InputParameterBuilder> OutputParameters
        {
            get => GetValue(OutputParametersProperty) as ObservableCollection<InputParameterBuilder>;
            set => SetValue(OutputParametersProperty, value);
        }

        /// <summary>
        /// The setter is protected and goes through the read-only key.
        /// </summary>
        public ObservableCollection<IPredicate> Conditions
        {
            get => GetValue(ConditionsProperty) as ObservableCollection<IPredicate>;
            protected set => SetValue(ConditionsPropertyKey, value);
        }

        public IPredicate SelectedAvailableCondition
        {
            get => GetValue(SelectedAvailableConditionProperty) as IPredicate;
            set => SetValue(SelectedAvailableConditionProperty, value);
        }

        public InputParameterBuilder SelectedOutputParameter
        {
            get => GetValue(SelectedOutputParameterProperty) as InputParameterBuilder;
            set => SetValue(SelectedOutputParameterProperty, value);
        }

        public ParentPredicate SelectedParentPredicate
        {
            get => GetValue(SelectedParentPredicateProperty) as ParentPredicate;
            protected set => SetValue(SelectedParentPredicatePropertyKey, value);
        }

        public LeafPredicate SelectedLeafPredicate
        {
            get => GetValue(SelectedLeafPredicateProperty) as LeafPredicate;
            protected set => SetValue(SelectedLeafPredicatePropertyKey, value);
        }

        public bool SelectedConditionNotNull
        {
            get => (bool)GetValue(SelectedConditionNotNullProperty);
            protected set => SetValue(SelectedConditionNotNullPropertyKey, value);
        }

        public bool SelectedConditionIsLeaf
        {
            get => (bool)GetValue(SelectedConditionIsLeafProperty);
            protected set => SetValue(SelectedConditionIsLeafPropertyKey, value);
        }

        public Command RemoveCondition { get; set; }

        public Command AddNewCondition { get; set; }

        public Command AddNewNotGroup { get; set; }

        public Command AddNewAndGroup { get; set; }

        public Command AddNewOrGroup { get; set; }

        /// <summary>
        /// The group selection is set before the leaf selection. When the leaf callback then
        /// computes SelectedConditionNotNull, it already sees the new group value.
        /// </summary>
        private void Condition_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            var parentPredicate = e.NewValue as ParentPredicate;
            var leafPredicate = e.NewValue as LeafPredicate;
            this.SelectedParentPredicate = parentPredicate;
            this.SelectedLeafPredicate = leafPredicate;
        }

        /// <summary>
        /// Each add handler first clears IsOpen on btn_AddCondition and then inserts a new
        /// predicate relative to the selection.
        /// </summary>
        private void addNewCondition()
        {
            this.btn_AddCondition.IsOpen = false;
            addCondition(new EqualTo());
        }

        private void addNewNotGroup()
        {
            this.btn_AddCondition.IsOpen = false;
            addCondition(new Not());
        }

        private void addNewAndGroup()
        {
            this.btn_AddCondition.IsOpen = false;
            addCondition(new And());
        }

        private void addNewOrGroup()
        {
            this.btn_AddCondition.IsOpen = false;
            addCondition(new Or());
        }

        /// <summary>
        /// Placement rules: with no root, the new predicate becomes the root. With nothing
        /// selected, it is appended to a group root, or a leaf root and the new predicate are
        /// wrapped in a new And. A selected group receives it as a child, and a selected leaf gains
        /// it as a sibling. For example, root E with nothing selected plus Or gives And(E, Or).
        /// </summary>
        private void addCondition(IPredicate newCondition)
        {
            if (newCondition == null) return;
            if (this.Condition != null)
            {
                // No selection: the insertion point is the root itself.
                if (!SelectedConditionNotNull)
                {
                    var condition = this.Condition as ParentPredicate;
                    if (condition != null)
                    {
                        condition.Children.Add(newCondition);
                    }
                    else
                    {
                        var andGroup = new And();
                        andGroup.Children.Add(this.Condition);
                        andGroup.Children.Add(newCondition);
                        this.Condition = andGroup;
                    }
                }
                else
                {
                    if (SelectedConditionIsLeaf)
                    {
                        // Captured before removeCondition runs, because removal clears Condition
                        // and can change the selection.
                        var selectedPredicate = this.SelectedLeafPredicate;
                        var parentComparer = this.Condition as ParentPredicate;
                        if (parentComparer == null)
                        {
                            // The root is the selected leaf here, so removal clears Condition, and
                            // the leaf is then re-added inside a new And with the new predicate.
                            removeCondition();
                            var andGroup = new And();
                            andGroup.Children.Add(selectedPredicate);
                            andGroup.Children.Add(newCondition);
                            this.Condition = andGroup;
                        }
                        else
                        {
                            // Assumes FindParent locates the selected leaf somewhere under the
                            // root.
                            var parent = parentComparer.FindParent(selectedPredicate);
                            parent.Children.Add(newCondition);
                        }
                    }
                    else
                    {
                        this.SelectedParentPredicate.Children.Add(newCondition);
                    }
                }
            }
            else
            {
                this.Condition = newCondition;
            }
            // Rebuilt in every case, because appending to an existing group leaves the root
            // reference unchanged and its callback does not fire.
            this.Conditions.Clear();
            this.Conditions.Add(this.Condition);
            SelectNode(this.ConditionTree, newCondition);
        }

        private void removeCondition()
        {
            removeCondition(this);
        }

        /// <summary>
        /// Works only from d's dependency properties, so the selection flags must be current. With
        /// a group root, it removes the selected leaf or group, and removing the root group itself
        /// clears the whole condition. With a leaf root, any selection clears it. With no selection
        /// nothing is removed, but Conditions is still rebuilt. For example, And(A, Or(B)) with Or
        /// selected becomes And(A).
        /// </summary>
        private static void removeCondition(DependencyObject d)
        {
            var isNotNull = (bool)d.GetValue(SelectedConditionNotNullProperty);
            var isLeaf = (bool)d.GetValue(SelectedConditionIsLeafProperty);
            var selectedNode = d.GetValue(SelectedLeafPredicateProperty) as IPredicate;
            var selectedParent = d.GetValue(SelectedParentPredicateProperty) as IPredicate;
            var conditions = d.GetValue(ConditionsProperty) as ObservableCollection<IPredicate>;
            var condition = d.GetValue(ConditionProperty) as IPredicate;
            if (isNotNull)
            {
                if (condition is ParentPredicate parentPredicate)
                {
                    if (isLeaf)
                        parentPredicate.RemovePredicate(selectedNode);
                    else
                    {
                        parentPredicate.RemovePredicate(selectedParent);
                        if (parentPredicate == selectedParent)
                            condition = null;
                    } 
                }
                else
                {
                    condition = null;
                }
            }
            // Refilled before SetValue, because when the root reference stays the same the
            // property callback does not run.
            conditions.Clear();
            if (condition != null)
                conditions.Add(condition);
            // If the root did change, the callback rebuilds the collection again and expands the
            // tree.
            d.SetValue(ConditionProperty, condition);
            var conditionControl = d as ConditionControl;
            if (conditionControl != null)
                conditionControl.ExpandNodes();
        }

        /// <summary>
        /// Maps a display name to a fresh predicate instance, and both null and unlisted names
        /// return null. These strings must match the Name values of the combo's entries, or the
        /// lookup in Cbo_Condition_SelectionChanged finds nothing.
        /// </summary>
        private static IPredicate GetPredicate(string name)
        {
            switch (name)
            {
                case "And":
                    return new And();
                case "Or":
                    return new Or();
                case "Not":
                    return new Not();
                case "Less Than":
                    return new LessThan();
                case "Less Than or Equal To":
                    return new LessThanOrEqualTo();
                case "Equal To":
                    return new EqualTo();
                case "Greater Than":
                    return new GreaterThan();
                case "Greater Than or Equal To":
                    return new GreaterThanOrEqualTo();
                default:
                    return null;
            }
        }
    }
}
