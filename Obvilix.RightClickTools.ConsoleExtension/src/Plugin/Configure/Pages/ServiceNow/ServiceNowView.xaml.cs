/*
 * The constructor just calls InitializeComponent to load this view's layout from XAML.
 */
namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.Configure.Pages.ServiceNow {
    public partial class ServiceNowView {
        public ServiceNowView() => this.InitializeComponent();
    }
}
