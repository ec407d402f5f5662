/*
 * Offers a fixed list of seven registry root key names and exposes the chosen one through the Hive
 * dependency property, which binds two-way by default, so a bound source is updated without
 * setting Mode on the binding.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.Controls
{
    /// <summary>
    /// Interaction logic for RegistryHivePickerControl.xaml
    /// </summary>
    public partial class RegistryHivePickerControl : UserControl
    {
        /// <summary>
        /// The default value is null, so no hive is chosen until one is picked or bound.
        /// </summary>
        public static DependencyProperty HiveProperty = DependencyProperty.Register("Hive", typeof(string), typeof(RegistryHivePickerControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public ObservableCollection<string> Items { get; set; }

        public string Hive
        {
            get { return (string)GetValue(HiveProperty); }
            set { SetValue(HiveProperty, value); }
        }

        public RegistryHivePickerControl()
        {
            InitializeComponent();
            // List and Textbox take the control itself as data context, so their bindings resolve
            // against Items and Hive.
            List.DataContext = this;
            Textbox.DataContext = this;
            Items = new ObservableCollection<string>();
            Items.Add("HKEY_CLASSES_ROOT");
            Items.Add("HKEY_CURRENT_CONFIG");
            Items.Add("HKEY_CURRENT_USER");
            Items.Add("HKEY_DYN_DATA");
            Items.Add("HKEY_LOCAL_MACHINE");
            Items.Add("HKEY_PERFORMANCE_DATA");
            Items.Add("HKEY_USERS");
        }
    }
}
