/*
 * Shows scanned hardware as a stack of pie charts that the user can show, hide and reorder. The
 * constructor builds six EnumPieChart instances, each wrapped in a GroupBox and bound to the view
 * model's Devices and FilteredDevices, and puts three of them into Charts_Stack. The enable and
 * disable handlers add or remove the other panels. Every change to the stack's contents or order
 * ends in UpdateBindings, which either gives all charts one shared selection or chains them so
 * that each chart's selection becomes the next chart's items. The preview-mouse and drag handlers
 * on the stack track a press, a move past the system drag threshold and a drop, then move the
 * dragged panel to the drop target's position.
 */
using Obvilix.RightClickTools.WPF.Charts;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Navigation;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.HardwareScan
{
    public partial class HardwareUserControl : UserControl
    {
        #region Fields
        /// <summary>
        /// The six box fields are set only through their properties, so every assignment raises
        /// PropertyChangedExtended.
        /// </summary>
        private GroupBox _biosBox;
        private GroupBox _sbBox;
        private GroupBox _uefiBox;
        private GroupBox _modelBox;
        private GroupBox _mfgBox;
        private GroupBox _chassisBox;
        /// <summary>
        /// Set when the left button goes down on a draggable part of the stack; the move handler
        /// starts a drag only while this is true.
        /// </summary>
        private bool _isDown;
        /// <summary>
        /// Becomes true once the pointer has moved past the system drag distance, so later moves
        /// during the same press do not start a second drag.
        /// </summary>
        private bool _isDragging;
        /// <summary>
        /// Press position relative to Charts_Stack, used as the origin for the drag-distance test.
        /// </summary>
        private Point _startPoint;
        /// <summary>
        /// The GroupBox being moved; it captures the mouse during the drag and is the element that
        /// Drop removes and reinserts.
        /// </summary>
        private UIElement _realDragSource;
        /// <summary>
        /// DoDragDrop receives this detached element as its drag source, while the real panel is
        /// tracked separately in _realDragSource.
        /// </summary>
        private UIElement _dummyDragSource = new UIElement();
        #endregion

        #region Constructors
        public HardwareUserControl()
        {
            InitializeComponent();

            // The Add_ calls must run before the Children.Add lines below, because each box
            // property stays null until its Add_ method assigns it.
            Add_Chassis_Chart();
            Add_Mfg_Chart();
            Add_Model_Chart();
            Add_Uefi_Chart();
            Add_SecureBoot_Chart();
            // At this point all six boxes exist, but only the three added below are visible at
            // start; the UEFI, SecureBoot and BIOS panels appear through their Enable handlers.
            Add_Bios_Chart();

            // The initial bindings from the Add_ methods already give every chart Devices and the
            // shared FilteredDevices, so no UpdateBindings call is made here.
            Charts_Stack.Children.Add(ChassisBox);
            Charts_Stack.Children.Add(MfgBox);
            Charts_Stack.Children.Add(ModelBox);
        }
        #endregion

        #region Events
        /// <summary>
        /// Raised by each box property setter with the property name, the previous box and the new
        /// box.
        /// </summary>
        public event PropertyChangedExtendedEventHandler PropertyChangedExtended;
        #endregion

        #region Properties
        public GroupBox BiosBox
        {
            get { return _biosBox; }
            // The setter raises the event on every assignment, including when the new value is the
            // same instance as the old one.
            set
            {
                GroupBox previousValue = _biosBox;
                _biosBox = value;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs(nameof(BiosBox), previousValue, _biosBox));
            }
        }

        public GroupBox SBBox
        {
            get { return _sbBox; }
            set
            {
                GroupBox previousValue = _sbBox;
                _sbBox = value;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs(nameof(SBBox), previousValue, _sbBox));
            }
        }

        public GroupBox UefiBox
        {
            get { return _uefiBox; }
            set
            {
                GroupBox previousValue = _uefiBox;
                _uefiBox = value;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs(nameof(UefiBox), previousValue, _uefiBox));
            }
        }

        public GroupBox ModelBox
        {
            get { return _modelBox; }
            set
            {
                GroupBox previousValue = _modelBox;
                _modelBox = value;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs(nameof(ModelBox), previousValue, _modelBox));
            }
        }

        public GroupBox MfgBox
        {
            get { return _mfgBox; }
            set
            {
                GroupBox previousValue = _mfgBox;
                _mfgBox = value;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs(nameof(MfgBox), previousValue, _mfgBox));
            }
        }

        public GroupBox ChassisBox
        {
            get { return _chassisBox; }
            set
            {
                GroupBox previousValue = _chassisBox;
                _chassisBox = value;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs(nameof(ChassisBox), previousValue, _chassisBox));
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// The Enable handlers append a panel to the end of the stack, so in nested mode a newly
        /// shown chart becomes the last link of the filter chain.
        /// </summary>
        private void Chassis_Enable(object sender, RoutedEventArgs e)
        {
            // Skips the add when either the stack or the box has not been created yet.
            if (Charts_Stack != null && ChassisBox != null)
            {
                Charts_Stack.Children.Add(ChassisBox);
                UpdateBindings();
            }
        }

        private void MFG_Enable(object sender, RoutedEventArgs e)
        {
            if (Charts_Stack != null && MfgBox != null)
            {
                Charts_Stack.Children.Add(MfgBox);
                UpdateBindings();
            }
        }

        private void Model_Enable(object sender, RoutedEventArgs e)
        {
            if (Charts_Stack != null && ModelBox != null)
            {
                Charts_Stack.Children.Add(ModelBox);
                UpdateBindings();
            }
        }

        /// <summary>
        /// Unlike the Chassis, Mfg and Model handlers, this one and the SecureBoot and BIOS enable
        /// handlers add their box without a null guard.
        /// </summary>
        private void Uefi_Enable(object sender, RoutedEventArgs e)
        {
            Charts_Stack.Children.Add(UefiBox);
            UpdateBindings();
        }

        private void SB_Enable(object sender, RoutedEventArgs e)
        {
            Charts_Stack.Children.Add(SBBox);
            UpdateBindings();
        }

        private void Bios_Enable(object sender, RoutedEventArgs e)
        {
            Charts_Stack.Children.Add(BiosBox);
            UpdateBindings();
        }

        /// <summary>
        /// Each Disable handler detaches the panel from the stack and then rebuilds the bindings so
        /// the remaining charts re-form the chain without it.
        /// </summary>
        private void Chassis_Disable(object sender, RoutedEventArgs e)
        {
            Charts_Stack.Children.Remove(ChassisBox);
            UpdateBindings();
        }

        private void MFG_Disable(object sender, RoutedEventArgs e)
        {
            Charts_Stack.Children.Remove(MfgBox);
            UpdateBindings();
        }

        private void Model_Disable(object sender, RoutedEventArgs e)
        {
            Charts_Stack.Children.Remove(ModelBox);
            UpdateBindings();
        }

        private void Uefi_Disable(object sender, RoutedEventArgs e)
        {
            Charts_Stack.Children.Remove(UefiBox);
            UpdateBindings();
        }

        private void SB_Disable(object sender, RoutedEventArgs e)
        {
            Charts_Stack.Children.Remove(SBBox);
            UpdateBindings();
        }

        private void Bios_Disable(object sender, RoutedEventArgs e)
        {
            Charts_Stack.Children.Remove(BiosBox);
            UpdateBindings();
        }

        /// <summary>
        /// Builds the BIOS chart and its GroupBox but does not add it to the stack; Bios_Enable
        /// does that. The other Add_ methods follow the same pattern with a different EnumProperty,
        /// name and header.
        /// </summary>
        private void Add_Bios_Chart()
        {
            EnumPieChart Bios_Chart = new EnumPieChart()
            {
                Name = "Bios_Chart",
                EnumProperty = "BiosVersion",
                Cursor = Cursors.Arrow
            };

            // Binding paths with no explicit source resolve against the inherited DataContext, so
            // these bindings resolve once the control's DataContext is the view model.
            Bios_Chart.SetBinding(EnumPieChart.ItemsProperty, new Binding("Devices"));
            Bios_Chart.SetBinding(EnumPieChart.SelectedItemsProperty, new Binding("FilteredDevices"));
            // InverseBooleanConverter disables the chart while the view model's Executing is true,
            // which UpdateBindings sets for the length of a rebind.
            Bios_Chart.SetBinding(UIElement.IsEnabledProperty, new Binding("Executing")
            {
                Converter = new Obvilix.Windows.Data.Converters.InverseBooleanConverter()
            });

            // The ScrollAll cursor on the box and the Arrow cursor on the chart show which part of
            // the panel starts a drag; the mouse-down handler ignores presses whose source is the
            // chart itself.
            BiosBox = new GroupBox()
            {
                Name = "Bios_Box",
                Header = "Bios Version",
                Width = 500,
                Content = Bios_Chart,
                Cursor = Cursors.ScrollAll,
                ToolTip = "Reorder charts by dragging and dropping from the groupbox header"
            };
            // A resource reference instead of a fixed brush makes the header text follow the
            // system control-text colour if it changes while the control is open.
            BiosBox.SetResourceReference(Control.ForegroundProperty, SystemColors.ControlTextBrushKey);

        }

        private void Add_SecureBoot_Chart()
        {
            EnumPieChart SB_Chart = new EnumPieChart()
            {
                Name = "SB_Chart",
                EnumProperty = "SecureBootStatus",
                Cursor = Cursors.Arrow
            };

            SB_Chart.SetBinding(EnumPieChart.ItemsProperty, new Binding("Devices"));
            SB_Chart.SetBinding(EnumPieChart.SelectedItemsProperty, new Binding("FilteredDevices"));
            SB_Chart.SetBinding(UIElement.IsEnabledProperty, new Binding("Executing")
            {
                Converter = new Obvilix.Windows.Data.Converters.InverseBooleanConverter()
            });

            SBBox = new GroupBox()
            {
                Name = "SB_Box",
                Header = "SecureBoot Status",
                Width = 500,
                Content = SB_Chart,
                Cursor = Cursors.ScrollAll,
                ToolTip = "Reorder charts by dragging and dropping from the groupbox header"
            };
            SBBox.SetResourceReference(Control.ForegroundProperty, SystemColors.ControlTextBrushKey);

        }

        private void Add_Uefi_Chart()
        {
            EnumPieChart Uefi_Chart = new EnumPieChart()
            {
                Name = "Uefi_Chart",
                EnumProperty = "UefiStatus",
                Cursor = Cursors.Arrow
            };

            Uefi_Chart.SetBinding(EnumPieChart.ItemsProperty, new Binding("Devices"));
            Uefi_Chart.SetBinding(EnumPieChart.SelectedItemsProperty, new Binding("FilteredDevices"));
            Uefi_Chart.SetBinding(UIElement.IsEnabledProperty, new Binding("Executing")
            {
                Converter = new Obvilix.Windows.Data.Converters.InverseBooleanConverter()
            });

            UefiBox = new GroupBox()
            {
                Name = "Uefi_Box",
                Header = "UEFI Status",
                Width = 500,
                Content = Uefi_Chart,
                Cursor = Cursors.ScrollAll,
                ToolTip = "Reorder charts by dragging and dropping from the groupbox header"
            };
            UefiBox.SetResourceReference(Control.ForegroundProperty, SystemColors.ControlTextBrushKey);

        }

        private void Add_Model_Chart()
        {
            EnumPieChart Model_Chart = new EnumPieChart()
            {
                Name = "Model_Chart",
                EnumProperty = "Model",
                Cursor = Cursors.Arrow
            };

            Model_Chart.SetBinding(EnumPieChart.ItemsProperty, new Binding("Devices"));
            Model_Chart.SetBinding(EnumPieChart.SelectedItemsProperty, new Binding("FilteredDevices"));
            Model_Chart.SetBinding(UIElement.IsEnabledProperty, new Binding("Executing")
            {
                Converter = new Obvilix.Windows.Data.Converters.InverseBooleanConverter()
            });

            ModelBox = new GroupBox()
            {
                Name = "Model_Box",
                Header = "Model",
                Width = 500,
                Content = Model_Chart,
                Cursor = Cursors.ScrollAll,
                ToolTip = "Reorder charts by dragging and dropping from the groupbox header"
            };
            ModelBox.SetResourceReference(Control.ForegroundProperty, SystemColors.ControlTextBrushKey);

        }

        private void Add_Mfg_Chart()
        {
            EnumPieChart Mfg_Chart = new EnumPieChart()
            {
                Name = "Mfg_Chart",
                EnumProperty = "Manufacturer",
                Cursor = Cursors.Arrow
            };

            Mfg_Chart.SetBinding(EnumPieChart.ItemsProperty, new Binding("Devices"));
            Mfg_Chart.SetBinding(EnumPieChart.SelectedItemsProperty, new Binding("FilteredDevices"));
            Mfg_Chart.SetBinding(UIElement.IsEnabledProperty, new Binding("Executing")
            {
                Converter = new Obvilix.Windows.Data.Converters.InverseBooleanConverter()
            });

            MfgBox = new GroupBox()
            {
                Name = "Mfg_Box",
                Header = "Manufacturer",
                Width = 500,
                Content = Mfg_Chart,
                Cursor = Cursors.ScrollAll,
                ToolTip = "Reorder charts by dragging and dropping from the groupbox header"
            };
            MfgBox.SetResourceReference(Control.ForegroundProperty, SystemColors.ControlTextBrushKey);

        }

        private void Add_Chassis_Chart()
        {
            EnumPieChart Chassis_Chart = new EnumPieChart()
            {
                Name = "Chassis_Chart",
                EnumProperty = "ChassisType",
                Cursor = Cursors.Arrow
            };

            Chassis_Chart.SetBinding(EnumPieChart.ItemsProperty, new Binding("Devices"));
            Chassis_Chart.SetBinding(EnumPieChart.SelectedItemsProperty, new Binding("FilteredDevices"));
            Chassis_Chart.SetBinding(UIElement.IsEnabledProperty, new Binding("Executing")
            {
                Converter = new Obvilix.Windows.Data.Converters.InverseBooleanConverter()
            });

            ChassisBox = new GroupBox()
            {
                Name = "Chassis_Box",
                Header = "Chassis",
                Width = 500,
                Content = Chassis_Chart,
                Cursor = Cursors.ScrollAll,
                ToolTip = "Reorder charts by dragging and dropping from the groupbox header"
            };
            ChassisBox.SetResourceReference(Control.ForegroundProperty, SystemColors.ControlTextBrushKey);

        }

        /// <summary>
        /// Switching between nested and shared filtering only needs the chart bindings rebuilt, so
        /// the checkbox handler just delegates.
        /// </summary>
        private void Nested_Checkbox_Click(object sender, RoutedEventArgs e)
        {
            UpdateBindings();
        }

        /// <summary>
        /// Requires the DataContext to be a HardwareScanViewModel and every child of Charts_Stack
        /// to be a GroupBox whose Content is an EnumPieChart, because the casts below are
        /// dereferenced directly.
        /// </summary>
        private void UpdateBindings()
        {
            HardwareScanViewModel viewModel = this.DataContext as HardwareScanViewModel;

            // Executing stays true for the whole rebind; through the inverse converter this
            // disables every chart until it is reset at the end.
            viewModel.Executing = true;

            if (Nested_Checkbox.IsChecked.GetValueOrDefault())
            {
                // Old selections are cleared before the chain is rebuilt, so no chart starts from
                // a filter that belonged to a different order.
                viewModel.FilteredDevices.Clear();
                viewModel.FilteredDevices1.Clear();
                viewModel.FilteredDevices2.Clear();
                viewModel.FilteredDevices3.Clear();
                viewModel.FilteredDevices4.Clear();
                viewModel.FilteredDevices5.Clear();

                int count = Charts_Stack.Children.Count;

                // The first pass removes every existing Items and SelectedItems binding before any
                // chart is rebound, so no chart keeps a link to an old neighbour while the chain
                // is rebuilt.
                for (int i = 0; i < count; i++)
                {

                    EnumPieChart box = ((Charts_Stack.Children[i] as GroupBox).Content as EnumPieChart);
                    BindingOperations.ClearBinding(box, EnumPieChart.ItemsProperty);
                    BindingOperations.ClearBinding(box, EnumPieChart.SelectedItemsProperty);
                }

                // Chains the charts by position: chart i reads its items from the selection of
                // chart i-1, and the last chart writes its selection to FilteredDevices. With
                // three charts, chart 0 binds Devices to FilteredDevices1, chart 1 binds
                // FilteredDevices1 to FilteredDevices2, and chart 2 binds FilteredDevices2 to
                // FilteredDevices. Only positions 0 to 5 are handled, one for each of the six
                // boxes.
                for (int i = 0; i < count; i++)
                {
                    if (i == 0)
                    {
                        EnumPieChart chart = (Charts_Stack.Children[i] as GroupBox).Content as EnumPieChart;
                        chart.SetBinding(EnumPieChart.ItemsProperty, new Binding("Devices"));
                        // A chart that is the last one in the stack sends its selection to
                        // FilteredDevices instead of the next link, so a single chart binds
                        // Devices straight to FilteredDevices.
                        if (count == (i + 1))
                        {
                            chart.SetBinding(EnumPieChart.SelectedItemsProperty, new Binding("FilteredDevices"));
                        }
                        else
                        {
                            chart.SetBinding(EnumPieChart.SelectedItemsProperty, new Binding("FilteredDevices1"));
                        }
                    }
                    else if (i == 1)
                    {
                        EnumPieChart chart = (Charts_Stack.Children[i] as GroupBox).Content as EnumPieChart;
                        chart.SetBinding(EnumPieChart.ItemsProperty, new Binding("FilteredDevices1"));
                        if (count == (i + 1))
                        {
                            chart.SetBinding(EnumPieChart.SelectedItemsProperty, new Binding("FilteredDevices"));
                        }
                        else
                        {
                            chart.SetBinding(EnumPieChart.SelectedItemsProperty, new Binding("FilteredDevices2"));
                        }
                    }
                    else if (i == 2)
                    {
                        EnumPieChart chart = (Charts_Stack.Children[i] as GroupBox).Content as EnumPieChart;
                        chart.SetBinding(EnumPieChart.ItemsProperty, new Binding("FilteredDevices2"));
                        if (count == (i + 1))
                        {
                            chart.SetBinding(EnumPieChart.SelectedItemsProperty, new Binding("FilteredDevices"));
                        }
                        else
                        {
                            chart.SetBinding(EnumPieChart.SelectedItemsProperty, new Binding("FilteredDevices3"));
                        }
                    }
                    else if (i == 3)
                    {
                        EnumPieChart chart = (Charts_Stack.Children[i] as GroupBox).Content as EnumPieChart;
                        chart.SetBinding(EnumPieChart.ItemsProperty, new Binding("FilteredDevices3"));
                        if (count == (i + 1))
                        {
                            chart.SetBinding(EnumPieChart.SelectedItemsProperty, new Binding("FilteredDevices"));
                        }
                        else
                        {
                            chart.SetBinding(EnumPieChart.SelectedItemsProperty, new Binding("FilteredDevices4"));
                        }
                    }
                    else if (i == 4)
                    {
                        EnumPieChart chart = (Charts_Stack.Children[i] as GroupBox).Content as EnumPieChart;
                        chart.SetBinding(EnumPieChart.ItemsProperty, new Binding("FilteredDevices4"));
                        if (count == (i + 1))
                        {
                            chart.SetBinding(EnumPieChart.SelectedItemsProperty, new Binding("FilteredDevices"));
                        }
                        else
                        {
                            chart.SetBinding(EnumPieChart.SelectedItemsProperty, new Binding("FilteredDevices5"));
                        }
                    }
                    else if (i == 5)
                    {
                        // Position 5 can only be the last of six charts, so it always ends the
                        // chain at FilteredDevices and has no count check.
                        FrameworkElement chart = (Charts_Stack.Children[i] as GroupBox).Content as EnumPieChart;
                        chart.SetBinding(EnumPieChart.ItemsProperty, new Binding("FilteredDevices5"));
                        chart.SetBinding(EnumPieChart.SelectedItemsProperty, new Binding("FilteredDevices"));
                    }
                }

            }
            else
            {
                // In shared mode every chart reads all Devices and writes to the same
                // FilteredDevices, so a selection in one chart is seen by all of them. SetBinding
                // replaces each chart's existing binding, so the clearing loop used in nested mode
                // is not needed here.
                viewModel.FilteredDevices.Clear();
                viewModel.FilteredDevices2.Clear();
                viewModel.FilteredDevices3.Clear();
                viewModel.FilteredDevices4.Clear();
                viewModel.FilteredDevices5.Clear();

                foreach (GroupBox gb in Charts_Stack.Children)
                {
                    (gb.Content as EnumPieChart).SetBinding(EnumPieChart.ItemsProperty, new Binding("Devices"));
                    (gb.Content as EnumPieChart).SetBinding(EnumPieChart.SelectedItemsProperty, new Binding("FilteredDevices"));
                }
            }

            // Re-enables the charts through the inverse converter once all bindings are in place.
            viewModel.Executing = false;
        }

        /// <summary>
        /// Toggles Charts_Popup: a click while it is open closes it, and any other click opens it.
        /// </summary>
        private void DisplayPopup(object sender, RoutedEventArgs e)
        {
            if (Charts_Popup.IsOpen)
            {
                Charts_Popup.IsOpen = false;
                return;
            }

            Charts_Popup.IsOpen = true;
        }

        private void Charts_Stack_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Only arms a drag for presses that are neither on the bare stack nor directly on a
            // pie chart, which in practice means the GroupBox header area.
            if (e.Source != Charts_Stack && e.Source.GetType() != typeof(EnumPieChart))
            {
                _isDown = true;
                _startPoint = e.GetPosition(Charts_Stack);
            }
        }

        /// <summary>
        /// Releasing the button always resets both flags. The press, move and release cycle can
        /// also end in Drop, which resets the same state.
        /// </summary>
        private void Charts_Stack_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            _isDown = false;
            _isDragging = false;

            if (_realDragSource != null)
            {
                _realDragSource.ReleaseMouseCapture();
            }
        }

        private void Charts_Stack_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (_isDown)
            {
                if (!_isDragging)
                {
                    // The drag starts only once the pointer has moved more than the system minimum
                    // distance on either axis from the press point. A plain click on a header
                    // therefore does not trigger a reorder.
                    if ((Math.Abs(e.GetPosition(Charts_Stack).X - _startPoint.X) > SystemParameters.MinimumHorizontalDragDistance) || (Math.Abs(e.GetPosition(Charts_Stack).Y - _startPoint.Y) > SystemParameters.MinimumVerticalDragDistance))
                    {
                        _isDragging = true;

                        // Resolves the panel to move: a GroupBox source is used directly, and a
                        // pie chart source is replaced by its parent box.
                        if (e.Source.GetType() == typeof(GroupBox))
                        {
                            _realDragSource = e.Source as UIElement;
                        }
                        else if (e.Source.GetType() == typeof(EnumPieChart))
                        {
                            EnumPieChart chart = e.Source as EnumPieChart;
                            _realDragSource = chart.Parent as UIElement;
                        }
                        else
                        {
                            // _isDragging is already true here, so any unrecognised source ends
                            // the drag attempt for this press until the button is released.
                            return;
                        }

                        // Capturing the mouse on the real panel keeps its mouse events coming
                        // while DoDragDrop runs its modal drag loop.
                        _realDragSource.CaptureMouse();
                        // DoDragDrop blocks until the drag ends. The "UIElement" data format is
                        // what DragEnter and Drop check, while the element actually moved is read
                        // from _realDragSource.
                        DragDrop.DoDragDrop(_dummyDragSource, new DataObject("UIElement", e.Source, true), DragDropEffects.Move);
                    }
                }
            }
        }

        /// <summary>
        /// Accepts the drag as a move only when it carries the "UIElement" format set by the move
        /// handler; other drags keep their default effect.
        /// </summary>
        private void Charts_Stack_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("UIElement"))
            {
                e.Effects = DragDropEffects.Move;
            }
        }

        private void Charts_Stack_Drop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("UIElement"))
            {
                UIElement _dragdropTarget;

                // The drop target is resolved like the drag source: a GroupBox directly, a pie
                // chart through its parent, and anything else ends the drop without moving a
                // panel.
                if (e.Source.GetType() == typeof(GroupBox))
                {
                    _dragdropTarget = e.Source as UIElement;
                }
                else if (e.Source.GetType() == typeof(EnumPieChart))
                {
                    _dragdropTarget = ((EnumPieChart)e.Source).Parent as UIElement;
                }
                else
                {
                    return;
                }

                int _currentIndex = -1;
                int _newIndex = 0;

                // Finds the stack index of the target box. _newIndex counts positions, and
                // _currentIndex stays -1 when the target is not a direct child of the stack.
                foreach (object i in Charts_Stack.Children)
                {
                    if (i.Equals(_dragdropTarget))
                    {
                        _currentIndex = _newIndex;
                        break;
                    }

                    _newIndex++;
                }

                // Removing the source and inserting it at the target's old index places it there.
                // With [Chassis, Mfg, Model], dropping Model on Chassis gives index 0 and [Model,
                // Chassis, Mfg]; dropping Chassis on Model gives index 2, and after removal [Mfg,
                // Model] the insert yields [Mfg, Model, Chassis]. Dropping a panel on itself
                // leaves the order unchanged.
                if (_currentIndex != -1)
                {
                    Charts_Stack.Children.Remove(_realDragSource);
                    Charts_Stack.Children.Insert(_currentIndex, _realDragSource);
                }

                // The drag state is reset here as well as in the button-up handler, so the next
                // press starts from a clean state.
                _isDown = false;
                _isDragging = false;
                _realDragSource.ReleaseMouseCapture();
                // A new order changes the nested filter chain, so the bindings are rebuilt even
                // when the panel stayed in place.
                UpdateBindings();
            }
        }
        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {

            // Launches the link only when a non-empty URI string is present.
            if (!string.IsNullOrEmpty(e.Uri?.ToString()))
            {
                try
                {
                    // Process.Start is given the URI string, so the system's default handler for
                    // that scheme opens it. Any exception from the launch is caught and ignored,
                    // leaving the control unchanged.
                    Process.Start(e.Uri.ToString());
                }
                catch
                {
                }
            }
        }
        private void ErrorGridExpander_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            var expander = sender as Expander;
            // Reacts only when the press lands on the Expander itself or a TextBlock (such as its
            // header text); presses on other content inside the expander pass through untouched.
            if (e.Source.GetType() == typeof(Expander) || e.Source.GetType() == typeof(TextBlock))
            {
                if (expander.IsExpanded)
                {
                    // The grid row height is set together with the expander state: 30 when
                    // collapsed and 210 when expanded.
                    ErrorRow.Height = new GridLength(30);
                    expander.IsExpanded = false;
                }
                else
                {
                    ErrorRow.Height = new GridLength(210);
                    expander.IsExpanded = true;
                }
                // Marking the preview event handled keeps the press from reaching the expander's
                // own toggle, so the state changes only once per click.
                e.Handled = true;
            }
        }


        private void ErrorDataGridRow_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Copies the ErrorMessage of the Error shown in the clicked row to the clipboard. The
            // row's DataContext must be that Error type, because the cast result is dereferenced
            // directly.
            System.Windows.Clipboard.SetText(((sender as System.Windows.Controls.DataGridRow).DataContext as Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView.Error).ErrorMessage);
        }
        #endregion
    }
}
