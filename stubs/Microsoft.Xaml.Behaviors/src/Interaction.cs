// Stand-in for Microsoft.Xaml.Behaviors.Wpf: the attached trigger list, used by Obvilix.RightClickTools.ConsoleExtension.Plugin.ADSecurityGroups's ADSecurityGroups-Add.xaml and
// ADSecurityGroups-View.xaml (<i:Interaction.Triggers> on a DataGrid). Getting the list for an element creates it and
// ties its triggers to that element.
using System.Windows;

namespace Microsoft.Xaml.Behaviors
{
    public static class Interaction
    {
        // Registered under another name so that XAML only reaches it through GetTriggers (a read-only collection).
        private static readonly DependencyProperty TriggersProperty = DependencyProperty.RegisterAttached(
            "ShadowTriggers", typeof(TriggerCollection), typeof(Interaction),
            new FrameworkPropertyMetadata(null, OnTriggersChanged));

        public static TriggerCollection GetTriggers(DependencyObject obj)
        {
            var triggers = (TriggerCollection)obj.GetValue(TriggersProperty);
            if (triggers == null)
            {
                triggers = new TriggerCollection();
                obj.SetValue(TriggersProperty, triggers);
            }

            return triggers;
        }

        private static void OnTriggersChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TriggerCollection)e.OldValue)?.Detach();
            ((TriggerCollection)e.NewValue)?.Attach(d);
        }
    }
}
