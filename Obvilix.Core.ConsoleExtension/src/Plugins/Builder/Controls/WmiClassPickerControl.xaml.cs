/*
 * Fills Items with the names of WMI classes in one namespace on the local machine. It loads them
 * on a background thread when the control is built and again each time EdgeInputParameters
 * changes. The namespace is root\cimv2 unless an input parameter named Namespace supplies one.
 * Each refresh bumps a generation counter and clears Items on the UI thread, then queries off that
 * thread. It adds each name through the dispatcher only while its generation is still the latest,
 * so a slower, older refresh cannot mix its names into a newer one.
 */
using System.Collections.ObjectModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Management;
using System.Collections.Generic;
using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.Controls
{
    /// <summary>
    /// Interaction logic for WmiClassPickerControl.xaml
    /// </summary>
    public partial class WmiClassPickerControl : UserControl
    {
        public static DependencyProperty EdgeInputParametersProperty = DependencyProperty.Register("EdgeInputParameters", typeof(IEnumerable<InputParameterBuilder>), typeof(WmiClassPickerControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnEdgeInputParametersChanged));
        public static DependencyProperty WmiClassProperty = DependencyProperty.Register("WmiClass", typeof(string), typeof(WmiClassPickerControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Changed only inside dispatcher calls; each refresh keeps the value it took and compares
        /// it before every add.
        /// </summary>
        private int _refreshGeneration;

        private static void OnEdgeInputParametersChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Each change starts its own thread; IsBackground keeps these threads from holding the
            // process open at exit.
            Thread thread = new Thread(((WmiClassPickerControl)d).RefreshBackground);
            thread.IsBackground = true;
            thread.Start();
        }

        public ObservableCollection<string> Items { get; set; }
        public string SelectedItem { get; set; }
        public IEnumerable<InputParameterBuilder> EdgeInputParameters
        {
            get { return (IEnumerable<InputParameterBuilder>)GetValue(EdgeInputParametersProperty); }
            set { SetValue(EdgeInputParametersProperty, value); }
        }

        public string WmiClass
        {
            get { return (string)GetValue(WmiClassProperty); }
            set { SetValue(WmiClassProperty, value); }
        }

        public WmiClassPickerControl()
        {
            InitializeComponent();
            Items = new ObservableCollection<string>();
            List.DataContext = this;
            cbo_Class.DataContext = this;
            Grid.DataContext = this;

            Thread thread = new Thread(RefreshBackground);
            thread.IsBackground = true;
            thread.Start();
        }

        public void RefreshBackground()
        {
            try
            {
                var strNamespace = "root\\cimv2";
                int generation = 0;
                // The parameter reads and the Clear run on the UI thread, which owns the
                // dependency property and the collection. Invoke blocks until they finish, so
                // strNamespace and generation are set before the query starts.
                Application.Current.Dispatcher.Invoke(delegate
                {
                    generation = ++_refreshGeneration;
                    Items.Clear();
                    if (EdgeInputParameters != null)
                    {
                        foreach (var inputparam in EdgeInputParameters)
                        {
                            if (inputparam.Name == "Namespace")
                            {
                                // If several parameters are named Namespace, the last one read
                                // wins.
                                strNamespace = (string)inputparam.ValueProvider.GetValue(new BuilderActionOutputParameters());
                            }
                        }
                    }
                });

                // With the default namespace this connects to \\localhost\root\cimv2.
                ManagementScope scope = new ManagementScope("\\\\localhost\\" + strNamespace);
                scope.Connect();

                // meta_class is the WQL schema class, so the query returns class definitions, and
                // __CLASS below holds each one's name.
                ObjectQuery query = new ObjectQuery("select * from meta_class");

                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementBaseObject result in results)
                    {
                        Application.Current.Dispatcher.Invoke(delegate
                        {
                            // A newer refresh has already raised _refreshGeneration, so names from
                            // this stale query are dropped.
                            if (generation == _refreshGeneration)
                                Items.Add(result["__CLASS"] as string);
                        });
                    }
                }
            }
            catch {}
        }
    }
}
