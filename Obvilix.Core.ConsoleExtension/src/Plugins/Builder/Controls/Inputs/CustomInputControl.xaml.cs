namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.Controls.Inputs
{
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;
    using Obvilix.Windows.Input;

    /// <summary>
    /// Interaction logic for CustomInputControl.xaml
    /// </summary>
    public partial class CustomInputControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// The items property.
        /// </summary>
        public static DependencyProperty ItemsProperty =
            DependencyProperty.Register(
                "Items",
                typeof(IEnumerable<InputParameterBuilder>),
                typeof(CustomInputControl),
                new FrameworkPropertyMetadata(default(IEnumerable<InputParameterBuilder>), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// The available items property.
        /// </summary>
        public static DependencyProperty AvailableItemsProperty =
            DependencyProperty.Register(
                "AvailableItems",
                typeof(IEnumerable<InputParameterBuilder>),
                typeof(CustomInputControl),
                new FrameworkPropertyMetadata(default(IEnumerable<InputParameterBuilder>), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// The selected available item property.
        /// </summary>
        public static DependencyProperty SelectedAvailableItemProperty =
            DependencyProperty.Register(
                "SelectedAvailableItem",
                typeof(InputParameterBuilder),
                typeof(CustomInputControl),
                new FrameworkPropertyMetadata(default(InputParameterBuilder), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// The _selected item.
        /// </summary>
        private InputParameterBuilder _selectedItem;

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets or sets the items.
        /// </summary>
        public IList Items
        {
            get => (IList)this.GetValue(CustomInputControl.ItemsProperty);

            set => this.SetValue(CustomInputControl.ItemsProperty, value);
        }

        /// <summary>
        /// Gets or sets the available items.
        /// </summary>
        public IList<InputParameterBuilder> AvailableItems
        {
            get => (IList<InputParameterBuilder>)this.GetValue(CustomInputControl.AvailableItemsProperty);

            set => this.SetValue(CustomInputControl.AvailableItemsProperty, value);
        }

        /// <summary>
        /// Gets or sets the add item.
        /// </summary>
        public Command AddItem { get; set; }

        /// <summary>
        /// Gets or sets the remove item.
        /// </summary>
        public Command RemoveItem { get; set; }

        /// <summary>
        /// Gets or sets the move up.
        /// </summary>
        public Command MoveUp { get; set; }

        /// <summary>
        /// Gets or sets the move down.
        /// </summary>
        public Command MoveDown { get; set; }

        /// <summary>
        /// Gets or sets the selected item.
        /// </summary>
        public InputParameterBuilder SelectedItem
        {
            get => this._selectedItem;

            set
            {
                this._selectedItem = value;
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedItem)));
            }
        }

        /// <summary>
        /// Gets or sets the selected index.
        /// </summary>
        public int? SelectedIndex { get; set; }

        /// <summary>
        /// Gets or sets the selected available item.
        /// </summary>
        public InputParameterBuilder SelectedAvailableItem
        {
            get => (InputParameterBuilder)this.GetValue(CustomInputControl.SelectedAvailableItemProperty);

            set
            {
                this.SetValue(CustomInputControl.SelectedAvailableItemProperty, value);
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedAvailableItem)));
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomInputControl"/> class.
        /// </summary>
        public CustomInputControl()
        {
            this.InitializeComponent();
            this.mi_MoveDown.DataContext = this;
            this.mi_MoveUp.DataContext = this;
            this.btn_AddItem.DataContext = this;
            this.btn_RemoveItem.DataContext = this;
            this.ItemsList.DataContext = this;
            this.CustomInputContentControl.DataContext = this;
            this.AvailableItemsList.DataContext = this;

            this.AddItem = new Command(this.addItem, true);
            this.RemoveItem = new Command(this.removeItem, true);
            this.MoveUp = new Command(this.moveUp, true);
            this.MoveDown = new Command(this.moveDown, true);

            this.Loaded += (sender, args) =>
            {
                if (this.SelectedAvailableItem == null && this.AvailableItems?.Count > 0)
                {
                    this.SelectedAvailableItem = this.AvailableItems[0];
                }
            };
        }

        /// <summary>
        /// The add item.
        /// </summary>
        private void addItem()
        {
            if (this.SelectedAvailableItem == null)
            {
                return;
            }

            this.Items.Add(this.SelectedAvailableItem.Copy());
        }

        /// <summary>
        /// The remove item.
        /// </summary>
        private void removeItem()
        {
            if (this.SelectedItem == null)
            {
                return;
            }

            this.Items.Remove(this.SelectedItem);
        }

        /// <summary>
        /// The move up.
        /// </summary>
        private void moveUp()
        {
            if (!this.SelectedIndex.HasValue)
            {
                return;
            }

            if (this.SelectedIndex > 0)
            {
                var local = this.SelectedIndex.Value;
                var item = this.Items[local];
                this.Items[local] = this.Items[local - 1];
                this.Items[local - 1] = item;
                this.SelectedIndex = local - 1;
            }
        }

        /// <summary>
        /// The move down.
        /// </summary>
        private void moveDown()
        {
            if (!this.SelectedIndex.HasValue)
            {
                return;
            }

            if (this.SelectedIndex.Value < this.Items.Count - 1)
            {
                var local = this.SelectedIndex.Value;
                var item = this.Items[local];
                this.Items[local] = this.Items[local + 1];
                this.Items[local + 1] = item;
                this.SelectedIndex = local + 1;
            }
        }
    }
}
