/*
 * Provides an ITabbedResultsViewModel filled with fixed sample data, so the tabbed results view
 * can be shown without live site data. The constructor builds sixteen expandable views. Each view
 * covers a different mix of button command lists, header link text, error entries and checkbox or
 * combo box custom controls. The constructor adds them to Views in a fixed order, then selects and
 * refreshes the first. The text properties hold constant sample strings, and Init completes at
 * once, so nothing loads after construction.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;
using Obvilix.Core.ConsoleExtension.Plugin.Testing.TabbedViewTest;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.ConsoleExtension.Services;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.Fakes
{
    /// <summary>
    /// Apart from the constructor, every member is a settable value or a no-op, so Views and
    /// SelectedItem are only meaningful after the constructor has run.
    /// </summary>
    class FakeTabbedResultsViewModel : ITabbedResultsViewModel
    {
        /// <summary>
        /// Each instance gets its own context menu view model, created when the object is built.
        /// </summary>
        public IContextMenuViewModel ContextMenuViewModel { get; set; } = new FakeDeviceContextMenuViewModel();

        public string Header { get; set; } = "Header - Fake Tabbed Results";

        public string Name { get; set; } = "Name - Fake Tabbed Results";

        public string Title { get; set; } = "Title - Fake Tabbed Results";

        /// <summary>
        /// Get-only, so the collection object is fixed for the life of the view model; the order of
        /// the Add calls in the constructor is the order of the entries.
        /// </summary>
        public ObservableCollection<IExpandableView> Views { get; } = new ObservableCollection<IExpandableView>();

        public string Tagline { get; set; } = "Test Tagline";

        public string ValueStatement { get; set; } = "Test value statement that says some valuable stuff.";

        public string LearnMoreUrl { get; set; } = "https://www.vendor.example";

        public string RequestQuoteUrl { get; set; } = "https://www.vendor.example/enterprise";

        public string RequestFreeTrialUrl { get; set; } = "https://www.vendor.example/trial-request";

        /// <summary>
        /// pluginExecutor is used only by the single NoPermissionCommand below; every other command
        /// is a TestCommand built from its name alone.
        /// </summary>
        public FakeTabbedResultsViewModel(IPluginExecutor pluginExecutor)
        {
            // SiteCode and SmsProvider are read here while still null, because both are
            // auto-properties with no initializer and nothing has assigned them yet; every view
            // below gets the same null pair. No command lists are set, so this view covers the
            // case with no actions.
            var noActionsNested = new ExpandableView(SiteCode, SmsProvider) { Name = "No Actions Nested Search", ImageResourceKey = "TaskSequenceIcon" };


            // The only view whose command is built with the injected executor.
            var buttonOneOneAction = new ExpandableView(SiteCode, SmsProvider)
            {
                Name = "Button One One Action",
                ImageResourceKey = "TaskSequenceIcon",
                Button1Commands = new List<IButtonCommand>
                {
                    new ButtonCommand {Name = "No Permission Command 1", Command = new NoPermissionCommand("No Permission Command 1",pluginExecutor)}
                }
            };


            var buttonTwoOneAction = new ExpandableView(SiteCode, SmsProvider)
            {
                Name = "Button Two One Action",
                ImageResourceKey = "TaskSequenceIcon",
                Button2Commands = new List<IButtonCommand>
                {
                    new ButtonCommand {Name = "Button 2 Command 1", Command = new TestCommand("Button 2 Command 1")},
                }
            };

            var buttonOneTwoActions = new ExpandableView(SiteCode, SmsProvider)
            {
                Name = "Button One Two Actions",
                Button1Commands = new List<IButtonCommand>
                {
                    new ButtonCommand {Name = "Button 1 Command 1", Command = new TestCommand("Button 1 Command 1")},
                    new ButtonCommand {Name = "Button 1 Command 2", Command = new TestCommand("Button 1 Command 2")},
                },

            };

            var buttonTwoTwoActions = new ExpandableView(SiteCode, SmsProvider)
            {
                Name = "Button Two Two Actions",
                Button2Commands = new List<IButtonCommand>
                {
                    new ButtonCommand {Name = "Button 2 Command 1", Command = new TestCommand("Button 2 Command 1")},
                    new ButtonCommand {Name = "Button 2 Command 2", Command = new TestCommand("Button 2 Command 2")},
                },

            };

            // The view names encode the command count per button: this one has one Button1 command
            // and two Button2 commands, and the next view swaps those counts.
            var buttonOneOneTwoTwo = new ExpandableView(SiteCode, SmsProvider)
            {
                Name = "Button One One Two Two",
                Button1Commands = new List<IButtonCommand>
                {
                    new ButtonCommand {Name = "Button 1 Command 1", Command = new TestCommand("Button 1 Command 1")},
                },

                Button2Commands = new List<IButtonCommand>
                {
                    new ButtonCommand {Name = "Button 2 Command 1", Command = new TestCommand("Button 2 Command 1")},
                    new ButtonCommand {Name = "Button 2 Command 2", Command = new TestCommand("Button 2 Command 2")},
                },

            };

            var buttonOneTwoTwoOne = new ExpandableView(SiteCode, SmsProvider)
            {
                Name = "Button One Two Two One",
                Button1Commands = new List<IButtonCommand>
                {
                    new ButtonCommand {Name = "Button 1 Command 1", Command = new TestCommand("Button 1 Command 1")},
                    new ButtonCommand {Name = "Button 1 Command 2", Command = new TestCommand("Button 1 Command 2")},
                },

                Button2Commands = new List<IButtonCommand>
                {
                    new ButtonCommand {Name = "Button 2 Command 1", Command = new TestCommand("Button 2 Command 1")},
                },

            };


            var bothButtonsTwoActions = new ExpandableView(SiteCode, SmsProvider)
            {
                Name = "Both Buttons Two Actions",
                Button1Commands = new List<IButtonCommand>
                {
                    new ButtonCommand {Name = "Button 1 Command 1", Command = new TestCommand("Button 1 Command 1")},
                    new ButtonCommand {Name = "Button 1 Command 2", Command = new TestCommand("Button 1 Command 2")},
                },

                Button2Commands = new List<IButtonCommand>
                {
                    new ButtonCommand {Name = "Button 2 Command 1", Command = new TestCommand("Button 2 Command 1")},
                    new ButtonCommand {Name = "Button 2 Command 2", Command = new TestCommand("Button 2 Command 2")},
                },
            };

            // Created without commands; its lists are assigned after the loop below fills them.
            var bothButtonsMultipleActions = new ExpandableView(SiteCode, SmsProvider)
            {
                Name = "Both Buttons Multiple Actions"
            };

            var lotsButton1 = new List<IButtonCommand>();
            var lotsButton2 = new List<IButtonCommand>();

            // Runs for i from 1 to 9, so each list ends with nine commands, named "Button 1
            // Command 1" through "Button 1 Command 9" and likewise for button 2.
            for (int i = 1; i < 10; i++)
            {
                lotsButton1.Add(new ButtonCommand { Name = "Button 1 Command " + i.ToString(), Command = new TestCommand("Button 1 Command " + i.ToString()) });
                lotsButton2.Add(new ButtonCommand { Name = "Button 2 Command " + i.ToString(), Command = new TestCommand("Button 2 Command " + i.ToString()) });
            }

            // These same two list objects are also handed to the header, error, checkbox and combo
            // box views, so five views share one set of nine command instances per button; adding
            // to either list changes all of them.
            bothButtonsMultipleActions.Button1Commands = lotsButton1;
            bothButtonsMultipleActions.Button2Commands = lotsButton2;

            var intro = new ExpandableView(SiteCode, SmsProvider)
            {
                Name = "Header",
                HeaderUrl = new Uri("https://www.vendor.example"),
                HeaderUrlPreText = "Hey look a ",
                HeaderUrlText = "URL",
                HeaderUrlPostText = "!",
                ShowHeader = true,
            };


            // Same header text as the intro view, but with IsMainContentEnabled false and the
            // shared nine-command lists, covering a header alongside disabled main content.
            var headerCustomControl = new ExpandableView(SiteCode, SmsProvider)
            {
                Name = "Enterprise Header",
                HeaderUrl = new Uri("https://www.vendor.example"),
                HeaderUrlPreText = "Hey look a ",
                HeaderUrlText = "URL",
                HeaderUrlPostText = "!",
                ShowHeader = true,
                IsMainContentEnabled = false,
                Button1Commands = lotsButton1,
                Button2Commands = lotsButton2
            };


            var error = new ExpandableView(SiteCode, SmsProvider)
            {
                Name = "Error View",
                Button1Commands = lotsButton1,
                Button2Commands = lotsButton2
            };

            // Errors is not set in the initializer, so these Add calls rely on ExpandableView
            // creating a non-null Errors collection itself. The two entries each list two devices,
            // giving four devices with ResourceID 1 to 4.
            error.Errors.Add(new Error()
            {
                ErrorMessage = "Uh oh",
                ErrorUrl = "https://www.vendor.example",
                Devices = new ObservableCollection<ErrorDevice>()
                {
                    new ErrorDevice()
                    {
                        ComputerName = "localhost",
                        Domain = "vendor.example",
                        IP = "127.0.0.1",
                        ResourceID = 1
                    },
                    new ErrorDevice()
                    {
                        ComputerName = "localhost2",
                        Domain = "vendor.example",
                        IP = "127.0.0.2",
                        ResourceID = 2
                    }
                }

            });

            error.Errors.Add(new Error()
            {
                ErrorMessage = "Not again",
                ErrorUrl = "https://www.vendor.example",
                Devices = new ObservableCollection<ErrorDevice>()
                {
                    new ErrorDevice()
                    {
                        ComputerName = "localhost3",
                        Domain = "vendor.example",
                        IP = "127.0.0.3",
                        ResourceID = 3
                    },
                    new ErrorDevice()
                    {
                        ComputerName = "localhost4",
                        Domain = "vendor.example",
                        IP = "127.0.0.4",
                        ResourceID = 4
                    }
                }

            });


            // The control is created inside the initializer, before the checkboxes variable
            // exists, so its DataContext can only be pointed back at the view in a separate
            // statement afterwards.
            var checkboxes = new ExpandableView(SiteCode, SmsProvider)
            {
                Name = "Checkbox Control View",
                Button1Commands = lotsButton1,
                Button2Commands = lotsButton2,
                CustomControl = new CheckboxesTestControl()
            };

            // Binding the control to its owning view lets its bindings read that view's
            // properties.
            checkboxes.CustomControl.DataContext = checkboxes;




            // Same control with no command lists, covering the custom-control layout without
            // buttons.
            var checkboxesNoButtons = new ExpandableView(SiteCode, SmsProvider)
            {
                Name = "Checkbox Control View No Buttons",
                CustomControl = new CheckboxesTestControl()
            };

            checkboxesNoButtons.CustomControl.DataContext = checkboxesNoButtons;


            // Combo box counterpart of the checkbox view, sharing the nine-command lists; its
            // DataContext is wired the same way just below.
            var comboBox = new ExpandableView(SiteCode, SmsProvider)
            {
                Name = "ComboBox Control View",
                Button1Commands = lotsButton1,
                Button2Commands = lotsButton2,
                CustomControl = new ComboBoxTestControl()
            };

            comboBox.CustomControl.DataContext = comboBox;

            var comboBoxNoButtons = new ExpandableView(SiteCode, SmsProvider)
            {
                Name = "ComboBox Control View No Buttons",
                CustomControl = new ComboBoxTestControl()
            };

            comboBoxNoButtons.CustomControl.DataContext = comboBoxNoButtons;


            // Insertion order fixes each view's index; the first one added is the one selected
            // below.
            Views.Add(noActionsNested);
            Views.Add(buttonOneOneAction);
            Views.Add(buttonTwoOneAction);
            Views.Add(buttonOneTwoActions);
            Views.Add(buttonTwoTwoActions);
            Views.Add(buttonOneOneTwoTwo);
            Views.Add(buttonOneTwoTwoOne);
            Views.Add(bothButtonsTwoActions);
            Views.Add(bothButtonsMultipleActions);
            Views.Add(intro);
            Views.Add(headerCustomControl);
            Views.Add(error);
            Views.Add(checkboxes);
            Views.Add(checkboxesNoButtons);
            Views.Add(comboBox);
            Views.Add(comboBoxNoButtons);

            // First throws on an empty sequence, so this must stay after the Add calls. Only the
            // selected view, noActionsNested, has Refresh called on it.
            SelectedItem = Views.First();
            SelectedItem.Refresh();
        }

        public IExpandableView SelectedItem { get; set; }

        /// <summary>
        /// Never assigned in this class, so both stay null unless a caller sets them. Any later
        /// assignment comes after the views above were built with the null values.
        /// </summary>
        public string SiteCode { get; set; }
        public string SmsProvider { get; set; }

        /// <summary>
        /// Completes immediately, because all data is already in place from the constructor.
        /// </summary>
        public Task Init() => Task.CompletedTask;
    }
}
