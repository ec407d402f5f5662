/*
 * Dialog that records which button closed it in the view model's Clicked value, so the caller can
 * read the choice after the window closes.
 */
using System.Windows;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.UnifiedWriteFilter.UwfStatus.ExclusionManager
{
    public partial class ExclusionManager : Window
    {
        public ExclusionManager()
        {
            InitializeComponent();
        }

        private void Add_PremadeExclusions(object sender, RoutedEventArgs e)
        {
            (DataContext as ExclusionManagerViewModel).Clicked = ExclusionManagerViewModel.Add_Clicked.Premade;
            this.Close();
        }

        private void Add_CustomExclusion(object sender, RoutedEventArgs e)
        {
            var viewModel = DataContext as ExclusionManagerViewModel;
            viewModel.Clicked = ExclusionManagerViewModel.Add_Clicked.Custom;
            // The custom text is copied before Close so it is still available to the caller; the
            // other handlers set only Clicked.
            viewModel.CustomExclusion = CustomExclusion.Text;
            this.Close();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            (DataContext as ExclusionManagerViewModel).Clicked = ExclusionManagerViewModel.Add_Clicked.None;
            this.Close();
        }
    }
}
