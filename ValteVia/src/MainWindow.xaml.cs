/*
 * Handles the main window: it locks the title and image controls when no enterprise license is
 * present, sends a toast from the form fields and lets the user pick an image file path.
 */
using Microsoft.Win32;
using System.Windows;

namespace ValteVia
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();           
        }
        public void PrepUiLicenseStatus(bool Enterprise)
        {
            if (!Enterprise)
            {
                // The title is replaced by a fixed text, and the image path field and browse
                // button are disabled, so community sends never carry a custom title or image.
                TitleBox.IsEnabled = false;
                TitleBox.Text = "Right Click Tools - Community";
                ImagePath.IsEnabled = false;
                FileBrowse.IsEnabled = false;
            }
        }
        private async void Send_Notification(object sender, RoutedEventArgs e)
        {
            ObvilixNotifier notifier = new();
            try
            {
                // The image path may be empty, or any text typed by the user.
                await notifier.SendToastNotification(TitleBox.Text, MessageText.Text, ImagePath.Text);
            }
            catch (System.Exception ex)
            {
                // Any failure from the notifier is shown to the user instead of ending the app.
                MessageBox.Show(this, ex.Message, "Right Click Tools", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void Browse_File(object sender, RoutedEventArgs e)
        {
            // Create OpenFileDialog  
            OpenFileDialog browseFile = new OpenFileDialog();

            // Set filter for file extension and default file extension  
            browseFile.Title = "Select image file ";
            browseFile.Multiselect = false;

            browseFile.Filter = "Image Files|*.png;*.jpg;*.bmp;*.gif";
            browseFile.FilterIndex = 0;

            // Call the ShowDialog method to show the dialog box.
            bool? userClickedOK = browseFile.ShowDialog();

            // Process input if the user clicked OK.
            if (userClickedOK == true)
            {
                // Only the full path is stored; the file is not read here.
                ImagePath.Text = browseFile.FileName;
            }
        }

    }
}
