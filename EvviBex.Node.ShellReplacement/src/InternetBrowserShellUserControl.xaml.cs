/*
 * Provides the code-behind for an editor of an InternetBrowserShellBaseClass, following the
 * pattern of GenericShellUserControl but without a file picker. The constructor binds the XAML's
 * Root to the control and fills Styles and CloseBehaviors once from their enums in numeric order.
 * Shell is a dependency property that the host supplies.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using EvviBex.Models;
using WindowStyle = EvviBex.Models.ShellReplacementData.WindowStyle;

namespace EvviBex.Node.ShellReplacement
{
    /// <summary>
    /// Interaction logic for InternetBrowserShellUserControl.xaml
    /// </summary>
    public partial class InternetBrowserShellUserControl : UserControl
    {
        /// <summary>
        /// The property is typed as the base class, so any derived browser shell can be assigned;
        /// the getter returns null for anything else.
        /// </summary>
        public static DependencyProperty ShellProperty =
            DependencyProperty.Register("Shell", typeof(InternetBrowserShellBaseClass), typeof(InternetBrowserShellUserControl));

        public InternetBrowserShellUserControl()
        {
            this.InitializeComponent();
            // Only Root gets this context, so bindings the host places on the control itself still
            // resolve against the host's context.
            this.Root.DataContext = this;

            this.Styles = new ObservableCollection<string>();
            // The styles are stored as enum names rather than values.
            foreach (var windowsStyle in Enum.GetValues(typeof(WindowStyle)).Cast<WindowStyle>().OrderBy(x => (int)x).ToList())
            {
                this.Styles.Add(windowsStyle.ToString());
            }

            // Close behaviors are kept as enum values in ascending numeric order.
            this.CloseBehaviors = new ObservableCollection<ApplicationCloseBehavior>();
            foreach (ApplicationCloseBehavior closeBehavior in Enum.GetValues(typeof(ApplicationCloseBehavior)).Cast<ApplicationCloseBehavior>().OrderBy(x => (int)x).ToList())
            {
                this.CloseBehaviors.Add(closeBehavior);
            }
        }

        public ObservableCollection<string> Styles { get; set; }

        public ObservableCollection<ApplicationCloseBehavior> CloseBehaviors { get; set; }

        public InternetBrowserShellBaseClass Shell
        {
            get { return this.GetValue(ShellProperty) as InternetBrowserShellBaseClass; }
            set { this.SetValue(ShellProperty, value); }
        }
    }
}
