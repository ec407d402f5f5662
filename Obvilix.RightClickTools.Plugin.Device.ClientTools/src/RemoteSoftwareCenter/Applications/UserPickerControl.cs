using System.Windows.Controls;
using System.Windows.Data;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.RemoteSoftwareCenter.Applications
{
    /// <summary>
    /// The Applications tab's picker of whose applications to show (the view's Users / SelectedUser).
    /// </summary>
    public class UserPickerControl : UserControl
    {
        public UserPickerControl()
        {
            var picker = new ComboBox { DisplayMemberPath = nameof(IApplicationUserViewModel.Name), MinWidth = 200 };
            picker.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("Users"));
            picker.SetBinding(System.Windows.Controls.Primitives.Selector.SelectedItemProperty, new Binding("SelectedUser") { Mode = BindingMode.TwoWay });
            Content = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Children = { new Label { Content = "Show applications for:" }, picker }
            };
        }
    }
}
