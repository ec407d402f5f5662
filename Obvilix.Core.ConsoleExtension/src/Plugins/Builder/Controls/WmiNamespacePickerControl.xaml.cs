using System.Collections.ObjectModel;
using System.Linq;
using System.Management;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.Controls
{
    /// <summary>
    /// Interaction logic for WmiNamespacePickerControl.xaml
    /// </summary>
    public partial class WmiNamespacePickerControl : UserControl
    {
        public ObservableCollection<WmiNamespace> Items { get; set; }

        public WmiNamespacePickerControl()
        {
            this.InitializeComponent();
            this.Textbox.DataContext = this;
            this.Tree.DataContext = this;
            this.Items = new ObservableCollection<WmiNamespace>();
            this.Items.Add(new WmiNamespace { Name = @"root", Path = @"root" });
            var thread = new System.Threading.Thread(() =>
            {
                this.PopulateChildren(this.Items[0]);
            });
            thread.Start();
        }

        private void TreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            var item = e.NewValue as WmiNamespace;
            this.Namespace = item.Path;
        }

        public class WmiNamespace
        {
            public WmiNamespace()
            {
                Children = new ObservableCollection<WmiNamespace>();
            }
            public string Name { get; set; }
            public string Path { get; set; }
            public ObservableCollection<WmiNamespace> Children { get; set; }
        }
        public static DependencyProperty NamespaceProperty = DependencyProperty.Register("Namespace", typeof(string), typeof(WmiNamespacePickerControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public string Namespace
        {
            get { return (string)GetValue(NamespaceProperty); }
            set { SetValue(NamespaceProperty, value); }
        }

        private void PopulateChildren(WmiNamespace wmiNamespace)
        {
            try
            {
                var scope = new ManagementScope(@"\\localhost\" + wmiNamespace.Path);
                scope.Connect();
                var objectQuery = new ObjectQuery("select * from __Namespace");
                using (var searcher = new ManagementObjectSearcher(scope, objectQuery))
                using (var objectCollection = searcher.Get())
                foreach (ManagementBaseObject item in objectCollection)
                {
                    var child = new WmiNamespace { Path = wmiNamespace.Path + @"\" + item["Name"]?.ToString(), Name = item["Name"] as string };

                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        wmiNamespace.Children.Add(child);
                    });

                    this.PopulateChildren(child);
                }
            }
            catch
            {

            }
        }
    }
}
