/*
 * Window whose DataContext supplies the plugins' view model; ViewModel returns null if that
 * DataContext does not implement the interface.
 */
using System.Windows;
using Obvilix.RightClickTools.Plugin.Collections.ViewModels;

namespace Obvilix.RightClickTools.Plugin.Collections
{
    public partial class Collection_AddRemoveResources : Window
    {
        public Collection_AddRemoveResources()
        {
            InitializeComponent();
        }

        public ICollection_AddRemoveResourcesViewModel ViewModel => DataContext as ICollection_AddRemoveResourcesViewModel;
    }
}
