using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Plugin.Device.ConsoleTools.RemoteFileExplorer
{
    public partial class RemoteFileExplorerWindow : Window
    {
        public RemoteFileExplorerWindow()
        {
            InitializeComponent();
        }

        private RemoteFileExplorerViewModel ViewModel => DataContext as RemoteFileExplorerViewModel;

        private async void Folder_Expanded(object sender, RoutedEventArgs e)
        {
            if (ViewModel != null && (e.OriginalSource as TreeViewItem)?.DataContext is FileItem folder)
                await ViewModel.Expand(folder);
        }

        private async void Folder_Selected(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (ViewModel != null && e.NewValue is FileItem folder)
                await ViewModel.Open(folder);
        }

        private async void Item_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (ViewModel != null)
                await ViewModel.Open(ViewModel.SelectedItem);
        }
    }
}
