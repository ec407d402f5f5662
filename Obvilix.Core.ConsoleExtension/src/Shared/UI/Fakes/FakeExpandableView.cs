/*
 * Builds a fixed three-level sample tree of expandable items plus one sample error, held in the
 * Items and Errors collections inherited from ExpandableViewBase. The constructor passes empty
 * strings to the base and then calls Refresh, so a new instance is already filled. Refresh clears
 * both collections before refilling them, so a second call replaces the data instead of appending
 * to it. RefreshCommand wraps an empty action, so invoking it changes nothing.
 */
using TabbedViewTest = Obvilix.Core.ConsoleExtension.Plugin.Testing.TabbedViewTest;
using CommunityToolkit.Diagnostics;
using System;

using Obvilix.Core.Common.Reactive;
using Obvilix.Core.ConsoleExtension.Plugin.Testing;
using System.Drawing;
using Obvilix.Core.ConsoleExtension.Properties;
using Obvilix.Core.ConsoleExtension.Shared.UI.Utilities;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.Fakes
{
    internal class FakeExpandableView : ExpandableViewBase
    {
        public override System.Windows.Input.ICommand RefreshCommand { get; } = new RelayCommand(() => { });

        public FakeExpandableView() : base(String.Empty, String.Empty)
        {
            this.Refresh();
        }

        /// <summary>
        /// Each call yields 22 top-level items: 20 generated parents, each holding 10 children with
        /// 10 grandchildren apiece (2,220 generated nodes), then the two short test entries.
        /// HasRefreshed is set only after everything has been added.
        /// </summary>
        public override void Refresh()
        {
            // The resource bitmap is disposed at the end of this block, so the PNG conversion
            // happens inside it. The one resulting image goes to all 20 generated parents, while
            // children and the test entries get none.
            using (Bitmap testImage = Resources.RC_16px.ToBitmap())
            {
                var img = ImageHelper.ConvertBitmapToImage(testImage, System.Drawing.Imaging.ImageFormat.Png);
                this.Items.Clear();
                this.Errors.Clear();

                for (int i = 0; i < 20; i++)
                {
                    // Seeding Random with the loop index makes RandomValue repeatable in 0 to 99.
                    // Parent i gets the same value on every refresh, and child ii gets the same
                    // value under every parent because it is seeded with ii.
                    var p = new TabbedViewTest.ExpandableItem(this)
                    {
                        Value1 = $"Parent {i}",
                        Value2 = "Parent Value 2",
                        RandomValue = new Random(i).Next(0, 100),
                        TestImage = img
                    };

                    // Children set EnableItemNesting to false while parents keep its default, and
                    // each child links back to its parent through Parent.
                    for (int ii = 0; ii < 10; ii++)
                    {
                        var c = new TabbedViewTest.ExpandableItem(this)
                        {
                            Value1 = $"Child {ii}",
                            Value2 = "Child Value 2",
                            RandomValue = new Random(ii).Next(0, 100),
                            Parent = p,
                            EnableItemNesting = false
                        };

                        for (int iii = 0; iii < 10; iii++)
                        {
                            // Grandchildren are ChildItem leaves whose DisplayName records the
                            // full path, for example i = 3, ii = 4, iii = 5 gives "Parent 3 -
                            // Child 4 - Grand Child 5".
                            var innerChild = new TabbedViewTest.ChildItem(this)
                            {
                                Value1 = $"Grand Child {iii}",
                                Value2 = "Grand Child Value 2",
                                DisplayName = $"Parent {i} - Child {ii} - Grand Child {iii}",
                                Parent = c
                            };

                            c.Items.Add(innerChild);
                        }

                        p.Items.Add(c);
                    }

                    this.Items.Add(p);
                }

                var test1 = new TabbedViewTest.ExpandableItem(this)
                {
                    Value1 = "Test 1",
                    Value2 = "Test value 2",
                    EnableItemNesting = false
                };
                test1.Items.Add(new TabbedViewTest.ExpandableItem(this) { Value1 = "Child 1", Parent = test1 });
                test1.Items.Add(new TabbedViewTest.ExpandableItem(this) { Value1 = "Child 2", Parent = test1 });
                this.Items.Add(test1);

                var test2 = new TabbedViewTest.ExpandableItem(this)
                {
                    Value1 = "Test 1a",
                    Value2 = "Test value 2a",
                    EnableItemNesting = false
                };
                test2.Items.Add(new TabbedViewTest.ExpandableItem(this) { Value1 = "Child 1a", Parent = test2 });
                this.Items.Add(test2);

                // One sample error, already expanded, that lists two devices with ResourceID 1 and
                // 2.
                this.Errors.Add(new ConsoleExtension.Shared.UI.TabbedResultsView.Error()
                {
                    ErrorMessage = "Test error",
                    Expanded = true,
                    Devices = new System.Collections.ObjectModel.ObservableCollection<ErrorDevice>()
                    {
                        new ErrorDevice()
                        {
                            ComputerName="Device 1",
                            IP="192.168.0.50",
                            ResourceID = 1
                        },
                        new ErrorDevice()
                        {
                            ComputerName= "Device 2",
                            IP="192.168.0.51",
                            ResourceID = 2
                        }
                    }
                });

                this.HasRefreshed = true;
            }
        }
    }
}
