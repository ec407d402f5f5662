/*
 * Closes the rename window with the result that its view model asks for.
 */
using System.Windows;

namespace Plugin.Device.KioskManager.ManageProfiles
{
    /// <summary>
    /// Interaction logic for RenameDialog.xaml
    /// </summary>
    public partial class RenameDialog : Window
    {
        public RenameDialog()
        {
            InitializeComponent();

            // Subscribes on Loaded, so the view model must be set as DataContext before the window
            // loads; the result it passes becomes the return value of ShowDialog.
            Loaded += (s, e) =>
            {
                if (DataContext is RenameDialogViewModel vm)
                {
                    vm.CloseRequested += (result) =>
                    {
                        DialogResult = result;
                        Close();
                    };
                }
            };
        }
    }
}
