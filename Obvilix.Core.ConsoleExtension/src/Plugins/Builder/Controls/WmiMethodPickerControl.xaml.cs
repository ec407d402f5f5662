using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Management;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.Controls
{
    /// <summary>
    /// Interaction logic for WmiMethodPickerControl.xaml
    /// </summary>
    public partial class WmiMethodPickerControl : UserControl
    {
        public ObservableCollection<string> Items { get; set; }
        public string SelectedItem { get; set; }


        public WmiMethodPickerControl()
        {
            this.InitializeComponent();
            this.Items = new ObservableCollection<string>();
            this.List.DataContext = this;
            this.cbo_Method.DataContext = this;
            this.Grid.DataContext = this;
        }
        public static DependencyProperty EdgeInputParametersProperty = DependencyProperty.Register("EdgeInputParameters", typeof(IEnumerable<InputParameterBuilder>), typeof(WmiMethodPickerControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(OnEdgeInputParametersChanged)));
        public IEnumerable<InputParameterBuilder> EdgeInputParameters
        {
            get { return (IEnumerable<InputParameterBuilder>)GetValue(EdgeInputParametersProperty); }
            set { SetValue(EdgeInputParametersProperty, value); }
        }
        public static DependencyProperty WmiMethodProperty = DependencyProperty.Register("WmiMethod", typeof(string), typeof(WmiMethodPickerControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(OnWmiMethodChanged)));
        public string WmiMethod
        {
            get { return (string)GetValue(WmiMethodProperty); }
            set { SetValue(WmiMethodProperty, value); }
        }
        private static void OnWmiMethodChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var wmimethodInput = d as WmiMethodPickerControl;
            if (wmimethodInput == null) return;
            if (e.NewValue == null) return;
            if (wmimethodInput.EdgeInputParameters == null) return;
            wmimethodInput.PopulateMethodParameters();
        }
        private static void OnEdgeInputParametersChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var wmimethodInput = d as WmiMethodPickerControl;
            if (wmimethodInput == null) return;
            if (e.NewValue == null) return;
            var thread = new System.Threading.Thread(wmimethodInput.RefreshBackground);
            thread.IsBackground = true; 
            thread.Start();
        }

        private void PopulateMethodParameters()
        {
            var parametersInputParameter = this.EdgeInputParameters.Where(o => o.Name == "InputParameters").FirstOrDefault();
            if (parametersInputParameter == null)
            {
                return;
            }
            if (parametersInputParameter.ValueProvider == null || parametersInputParameter.ValueProvider.GetType() != typeof(BuilderInputParameterListValueProvider))
            {
                parametersInputParameter.ValueProvider = new BuilderInputParameterListValueProvider();
            }

            var inputParameterValueProvider = (BuilderInputParameterListValueProvider)parametersInputParameter.ValueProvider;

            for (int i = inputParameterValueProvider.Values.Count - 1; i >= 0; i--)
            {
                if (inputParameterValueProvider.Values[i]?.Action != WmiMethod)
                {
                    inputParameterValueProvider.Values.RemoveAt(i);
                }
            }

            var objectCollection = this.GetWmiClass();

            foreach (ManagementClass wmiClass in objectCollection)
            {
                foreach (PropertyData property in wmiClass.GetMethodParameters(WmiMethod)?.Properties)
                {
                    if (inputParameterValueProvider.Values.Where(o => o.Name == property.Name).FirstOrDefault() == null)
                    {
                        inputParameterValueProvider.Values.Add(new InputParameterBuilder()
                        {
                            Name = property.Name,
                            Action = WmiMethod,
                            Type = ConvertCimType(property),
                            ValueProvider = new ConstantParameterValueProvider()
                        });
                    }
                }
            }
        }
        public void RefreshBackground()
        {
            try
            {
                var objectCollection = this.GetWmiClass();

                foreach (ManagementClass wmiClass in objectCollection)
                {
                    foreach (MethodData method in wmiClass.Methods)
                    {
                        foreach (QualifierData qualifier in method.Qualifiers)
                        {
                            if (qualifier.Name == "Implemented")
                            {
                                Application.Current.Dispatcher.Invoke(() =>
                                {
                                    if (!Items.Contains(method.Name))
                                    {
                                        Items.Add(method.Name);
                                    }
                                });
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private ManagementObjectCollection GetWmiClass()
        {
            string strNamespace = @"root\cimv2";
            string className = "";


            

            Application.Current.Dispatcher.Invoke(() =>
            {
                if (this.EdgeInputParameters != null)
                {
                    foreach (var inputParameter in this.EdgeInputParameters)
                    {
                        if (inputParameter.Name == "Namespace")
                        {
                            strNamespace = (string)inputParameter.ValueProvider.GetValue(new BuilderActionOutputParameters());
                        }
                        if (inputParameter.Name == "ClassName")
                        {
                            className = (string)inputParameter.ValueProvider.GetValue(new BuilderActionOutputParameters()); ;
                        }
                    }
                }
            });


            ManagementScope scope = new ManagementScope("\\\\localhost\\" + strNamespace);
            scope.Connect();
            ObjectQuery objectQuery = new ObjectQuery("select * from meta_class WHERE __Class = '" + EscapeWqlString(className) + "'");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            return searcher.Get();
        }

        private static string EscapeWqlString(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("\\", "\\\\").Replace("'", "\\'");
        }

        private static Type ConvertCimType(PropertyData property)
        {
            Type itemType = null;
            switch (property.Type)
            {
                case CimType.Boolean:
                    itemType = typeof(bool);
                    break;
                case CimType.Char16:
                    itemType = typeof(string);
                    break;
                case CimType.DateTime:
                    itemType = typeof(DateTime);
                    break;
                case CimType.Object:
                    itemType = typeof(object);
                    break;
                case CimType.Real32:
                    itemType = typeof(decimal);
                    break;
                case CimType.Real64:
                    itemType = typeof(decimal);
                    break;
                case CimType.Reference:
                    itemType = typeof(object);
                    break;
                case CimType.SInt16:
                    itemType = typeof(short);
                    break;
                case CimType.SInt32:
                    itemType = typeof(int);
                    break;
                case CimType.SInt8:
                    itemType = typeof(sbyte);
                    break;
                case CimType.String:
                    itemType = typeof(string);
                    break;
                case CimType.UInt16:
                    itemType = typeof(UInt16);
                    break;
                case CimType.UInt32:
                    itemType = typeof(UInt32);
                    break;
                case CimType.UInt64:
                    itemType = typeof(UInt64);
                    break;
                case CimType.UInt8:
                    itemType = typeof(byte);
                    break;
                default:
                    break;
            }
            itemType = CheckType(property, itemType);
            return itemType;
        }

        private static Type CheckType(PropertyData property, Type itemType)
        {
            if (property.IsArray)
            {
                return Type.GetType(itemType.ToString() + "[]");
            }
            return itemType;
        }
    }
}
