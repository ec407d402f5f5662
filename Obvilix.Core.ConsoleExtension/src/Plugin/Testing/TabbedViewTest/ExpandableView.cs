/*
 * Test view model that fills an expandable results view with generated sample data. Refresh, also
 * reached through RefreshCommand, starts a background thread that hands all of its work straight
 * back to the UI dispatcher. Each refresh clears Items and Errors and rebuilds a three-level tree
 * of parents, children and grandchildren. It then adds two small fixed trees and one sample error,
 * and finally sets HasRefreshed. The checkbox and selection properties show a message box on every
 * set.
 */
using Obvilix.Core.ConsoleExtension.Shared.UI;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using System;
using System.Collections.ObjectModel;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using Obvilix.Core.ConsoleExtension.Shared.UI.Utilities;
using Obvilix.Core.Common.Reactive;
using Obvilix.Core.ConsoleExtension.Properties;

namespace Obvilix.Core.ConsoleExtension.Plugin.Testing.TabbedViewTest
{
    internal class ExpandableView : ExpandableViewBase
    {
        private bool _checkbox1;
        private bool _checkbox2;
        private ICommand _refreshCommand;
        private ExpandableItem _selectedItem;

        public ExpandableView(string smsProvider, string siteCode) : base(smsProvider, siteCode)
        {

        }

        public bool Checkbox1
        {
            get => _checkbox1;
            set
            {
                // The message appears on every assignment, even when SetProperty finds no change,
                // and shows the value now stored.
                SetProperty(ref _checkbox1, value);
                MessageBox.Show("Checkbox1: " + _checkbox1);
            }
        }
        public bool Checkbox2
        {
            get => _checkbox2;
            set
            {
                SetProperty(ref _checkbox2, value);
                MessageBox.Show("Checkbox2: " + _checkbox2);
            }
        }

        /// <summary>
        /// The command is created on first access and reused afterwards, so every binding gets the
        /// same instance.
        /// </summary>
        public override ICommand RefreshCommand => _refreshCommand ?? (_refreshCommand = new RelayCommand(Refresh));

        public ExpandableItem SelectedItem
        {
            get => _selectedItem;
            set
            {
                SetProperty(ref _selectedItem, value);

                // The null-conditional access shows a blank value, not an exception, when the
                // selection is cleared.
                MessageBox.Show("Selected: " + _selectedItem?.Value1);
            } 
        }

        public override void Refresh()
        {
            new Thread(RefreshBackground)
            {
                // A background thread does not keep the process alive if the application exits
                // while it is running.
                IsBackground = true
            }.Start();
        }

        private void RefreshBackground()
        {
            // Invoke blocks this thread until the delegate finishes, so every change to the
            // collections below runs on the UI thread.
            Application.Current.Dispatcher.Invoke(() =>
            {
                // The GDI bitmap is disposed once it has been converted, and the single converted
                // image is shared by all twenty parents.
                using (var img = Resources.RC_16px.ToBitmap())
                {
                    var bImg = ImageHelper.ConvertBitmapToImage(img, ImageFormat.Png);

                    // Clearing first stops a repeated refresh from appending a second copy of the
                    // data.
                    Items.Clear();
                    Errors.Clear();

                    // 20 parents, each with 10 children that each have 10 grandchildren, give 20 +
                    // 200 + 2000 = 2220 generated items.
                    for (var i = 0; i < 20; i++)
                    {
                        // Seeding Random with the loop index makes RandomValue the same on every
                        // refresh. With j as the seed, child 3 has the same value under every
                        // parent, and that value equals parent 3's.
                        var parent = new ExpandableItem(this)
                        {
                            Value1 = "Parent " + i,
                            Value2 = "Parent Value 2",
                            RandomValue = new Random(i).Next(0, 100),
                            TestImage = bImg
                        };

                        for (var j = 0; j < 10; j++)
                        {
                            var child = new ExpandableItem(this)
                            {
                                Value1 = "Child " + j,
                                Value2 = "Child Value 2",
                                RandomValue = new Random(j).Next(0, 100),
                                Parent = parent,
                                EnableItemNesting = false
                            };

                            for (var k = 0; k < 10; k++)
                            {
                                // Grandchildren are ChildItem rather than ExpandableItem, and each
                                // one is linked upward through Parent as well as added to its
                                // child's Items.
                                var grandchild = new ChildItem(this)
                                {
                                    Value1 = "Grand Child " + k,
                                    Value2 = "Grand Child Value 2",
                                    Parent = child,
                                    ComputerName = "localhost",
                                    DisplayName = $"Parent {i} - Child {j} - Grand Child {k}",
                                };

                                child.Items.Add(grandchild);
                            }

                            parent.Items.Add(child);
                        }

                        Items.Add(parent);
                    }

                    // After the generated trees come two fixed ones: Test 1 with two children and
                    // Test 1a with one.
                    var testParent1 = new ExpandableItem(this)
                    {
                        Value1 = "Test 1",
                        Value2 = "Test value 2",
                        EnableItemNesting = false
                    };

                    var testChild1 = new ExpandableItem(this)
                    {
                        Value1 = "Child 1",
                        Parent = testParent1
                    };

                    testParent1.Items.Add(testChild1);

                    var testChild2 = new ExpandableItem(this)
                    {
                        Value1 = "Child 2",
                        Parent = testParent1
                    };

                    testParent1.Items.Add(testChild2);

                    Items.Add(testParent1);

                    var testParent2 = new ExpandableItem(this)
                    {
                        Value1 = "Test 1a",
                        Value2 = "Test value 2a",
                        EnableItemNesting = false
                    };

                    var testChild3 = new ExpandableItem(this)
                    {
                        Value1 = "Child 1a",
                        Parent = testParent2
                    };

                    testParent2.Items.Add(testChild3);

                    Items.Add(testParent2);

                    // A single sample error, already expanded, that lists two devices.
                    var testError = new Error
                    {
                        ErrorMessage = "Test error",
                        Expanded = true,
                        Devices = new ObservableCollection<ErrorDevice>
                        {
                            new ErrorDevice { ComputerName = "Device 1", IP = "192.168.0.50", ResourceID = 1},
                            new ErrorDevice { ComputerName = "Device 2", IP = "192.168.0.51", ResourceID = 2},
                        }
                    };

                    Errors.Add(testError);

                    HasRefreshed = true;
                }
            });
        }
    }
}
