using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.Controls
{
    public partial class EnumFlagComboBox : UserControl, INotifyPropertyChanged
    {
        #region Class Memebers
        //Store nodes o be display in combobox.
        private ObservableCollection<Node> _nodeList;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="EnumFlagComboBox" /> class.
        /// </summary>
        public EnumFlagComboBox()
        {
            this.InitializeComponent();
            this._nodeList = new ObservableCollection<Node>();
        }

        #region Dependency Properties
        // Using a DependencyProperty as the backing store for EnumType.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty EnumTypeProperty =
            DependencyProperty.Register("EnumType", typeof(Type), typeof(EnumFlagComboBox),
            new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnEnumTypeChanged)));

        [Localizable(true)]
        public Type EnumType
        {
            get
            {
                return (Type)GetValue(EnumTypeProperty);
            }
            set
            {
                if (value != null && value.IsEnum == true)
                {
                    SetValue(EnumTypeProperty, value);
                }
                else
                {
                    base.SetValue(EnumTypeProperty, null);
                }
            }
        }

        /// <summary>
        /// Identifies the <see cref="FlagValue"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty FlagValueProperty =
            DependencyProperty.Register("FlagValue", typeof(object), typeof(EnumFlagComboBox),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnFlagValueChanged));
        private object _flagValue;
        public object FlagValue
        {
            get => _flagValue;
            set
            {
                _flagValue = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(FlagValue)));
                if (EnumType == null)
                    return;
                SetValue(FlagValueProperty, FlagValue);
                Type underlyingType = EnumType.GetEnumUnderlyingType();
                if (_nodeList != null && _nodeList.Count > 0)
                {
                    if (value == null)
                    {
                        foreach (Node node in _nodeList)
                        {
                            node.IsSelected = false;
                        }
                    }
                    else
                    {
                        dynamic dynSourceValue = Convert.ChangeType(value, underlyingType);
                        dynamic dynZeroValue = Convert.ChangeType(0, underlyingType);
                        foreach (Node node in _nodeList)
                        {
                            dynamic dynNodeValue = Convert.ChangeType(node.Value, underlyingType);
                            if ((dynZeroValue == dynNodeValue))
                            {
                                if ((dynSourceValue == dynNodeValue))
                                {
                                    node.IsSelected = true;
                                }
                                else
                                {
                                    node.IsSelected = false;
                                }
                            }
                            else
                            {
                                if (!((dynSourceValue & dynNodeValue) == dynNodeValue))
                                {
                                    node.IsSelected = false;
                                }
                                else
                                {
                                    node.IsSelected = true;
                                }
                            }
                        }
                    }
                }
                SetText();
            }
        }

        /// <summary>
        /// Identifies the <see cref="DefaultText"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty DefaultTextProperty =
            DependencyProperty.Register("DefaultText", typeof(string), typeof(EnumFlagComboBox),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.None, OnDefaultTextChanged));

        public string DefaultText
        {
            get { return (string)GetValue(EnumFlagComboBox.DefaultTextProperty); }
            set { SetValue(EnumFlagComboBox.DefaultTextProperty, value); }
        }
        /// <summary>
        /// Execute when the EnumType property value changed.
        /// </summary>
        /// <param name="d">The dependency object instance.</param>
        /// <param name="e">DependencyPropertyChangedEventArgs</param>
        private static void OnEnumTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((EnumFlagComboBox)d).DisplayInControl();
        }

        /// <summary>
        /// Execute when the FlagValue property value changed.
        /// </summary>
        /// <param name="d">The dependency object instance.</param>
        /// <param name="e">DependencyPropertyChangedEventArgs</param>
        private static void OnFlagValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((EnumFlagComboBox)d).FlagValue = e.NewValue;
        }

        /// <summary>
        /// Execute when the DefaultText property value changed.
        /// </summary>
        /// <param name="d">The dependency object instance.</param>
        /// <param name="e">DependencyPropertyChangedEventArgs</param>
        private static void OnDefaultTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((EnumFlagComboBox)d).SetText();
        }
        #endregion

        #region Properies

        public string Text
        {
            get => _text;
            set { _text = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Text)));
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Handles the Click event of the CheckBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            Type underlyingType = EnumType.GetEnumUnderlyingType();
            dynamic dynSourceValue = Convert.ChangeType(chk.Tag, underlyingType);
            dynamic dynZeroValue = Convert.ChangeType(0, underlyingType);
            //Loop through all the nodes.
            foreach (Node node in _nodeList)
            {
                dynamic dynNodeValue = Convert.ChangeType(node.Value, underlyingType);
                //Check if the if Zero value selected.
                if ((dynZeroValue == dynSourceValue))
                {
                    if ((dynSourceValue == dynNodeValue))
                    {
                        node.IsSelected = chk.IsChecked.Value;
                    }
                    else if (chk.IsChecked.Value)
                    {
                        node.IsSelected = false;
                    }
                }
                else
                {
                    if ((dynSourceValue & dynNodeValue) == dynNodeValue)
                    {
                        node.IsSelected = chk.IsChecked.Value;
                    }
                    else
                    {
                        if ((dynNodeValue & dynSourceValue) == dynSourceValue && !chk.IsChecked.Value)
                        {
                            node.IsSelected = false;
                        }
                    }
                }
            }
            SetFlagValue();
        }

        /// <summary>
        /// Sets the flag value.
        /// </summary>
        private void SetFlagValue()
        {
            //Variable stores next enum value.
            dynamic dynValue = null;
            //Loop through all nodes.
            foreach (Node node in _nodeList)
            {
                //Check if node is selected and Node is not an "All Node."
                if (node.IsSelected == true && node.AllNode == false)
                {
                    if (dynValue == null)
                    {
                        //Assing value to dynamic variable.
                        dynValue = node.Value;
                    }
                    try
                    {
                        //Convert next  value and perform or operation with existing value.
                        dynValue |= node.Value;
                    }
                    catch
                    {
                        dynValue = null;
                    }
                }
            }
            //Set Flag value property after making all operations.
            FlagValue = dynValue;
        }

        /// <summary>
        /// Displays the data in control.
        /// </summary>
        private void DisplayInControl()
        {
            _nodeList.Clear();
            Node rootnode = new Node("All");
            rootnode.AllNode = true;
            if (EnumType == null)
                return;
            Type underlyingType = System.Enum.GetUnderlyingType(EnumType);
            dynamic dynValue = Convert.ChangeType(0, underlyingType);
            foreach (string value in System.Enum.GetNames(EnumType))
            {
                dynamic dynNextValue = Convert.ChangeType(Enum.Parse(EnumType, value), underlyingType);
                dynValue |= dynNextValue;
            }
            rootnode.Value = dynValue;
            _nodeList.Add(rootnode);

            foreach (string value in System.Enum.GetNames(EnumType))
            {
                dynamic dynNextValue = Convert.ChangeType(Enum.Parse(EnumType, value), underlyingType);
                _nodeList.Add(new Node(value, dynNextValue));
            }
            cbo_EnumFlag.ItemsSource = _nodeList;
        }

        /// <summary>
        /// Sets the text.
        /// </summary>
        private void SetText()
        {
            string text = "";
            if (_nodeList !=null)
            {
                StringBuilder lstSelectedText = new StringBuilder();
                foreach (Node node in _nodeList)
                {
                    if (node.IsSelected && node.AllNode)
                    {
                        lstSelectedText = new StringBuilder();
                        lstSelectedText.Append(node.Title);
                        break;
                    }
                    else if (node.IsSelected && node.AllNode == false)
                    {
                        lstSelectedText.Append(node.Title);
                        lstSelectedText.Append(',');
                    }
                }
                text = lstSelectedText.ToString().TrimEnd(',');
            }
            if (string.IsNullOrEmpty(text))
                text = DefaultText;
            Text = text;
        }
        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        private string _text;
    }
}
