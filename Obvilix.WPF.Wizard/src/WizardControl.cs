/*
 * Hosts a wizard, keeping the current step in a two-way dependency property and copying that
 * step's button texts, states, image and help link into its own notifying properties, which the
 * buttons bind to. Changing the current step moves the change subscription from the old step to
 * the new one, so later changes on the step refresh the copies. The Next and Previous commands
 * first ask listeners through a cancellable preview event, then call NavigateAway on the old step,
 * switch the current step, call NavigateTo on the new one and raise NavigationChanged.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Obvilix.Windows.Input;

namespace Obvilix.WPF.Wizard
{
    /// <summary>
    /// Interaction logic for WizardControl.xaml
    /// </summary>
    public partial class WizardControl : INotifyPropertyChanged
    {
        /// <summary>
        /// Raised before Next or Previous switches steps; a handler that sets Cancel stops the
        /// move, and then neither NavigateAway nor NavigateTo is called.
        /// </summary>
        public event EventHandler<PreviewNavigationChangedEventArgs> PreviewNavigationChanged;
        /// <summary>
        /// Raised after the switch, once the new step's NavigateTo has run.
        /// </summary>
        public event EventHandler<NavigationChangedEventArgs> NavigationChanged;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Binds two way by default, so a binding on CurrentNode also receives the steps that Next
        /// and Previous set.
        /// </summary>
        public static DependencyProperty CurrentNodeProperty = DependencyProperty.Register("CurrentNode",
            typeof(IWizardNodeController), typeof(WizardControl), new FrameworkPropertyMetadata(null, 
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnPropertyChanged));

        /// <summary>
        /// Runs when CurrentNode changes, whether through a binding or the setter. Unhooking the
        /// old step first keeps a step that is no longer current from refreshing the buttons.
        /// </summary>
        private static void OnPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            var wizard = dependencyObject as WizardControl;
            if (wizard == null)
                return;

            if (e.OldValue is IWizardNodeController oldNode)
                oldNode.PropertyChanged -= wizard.Node_PropertyChanged;

            // Subscribes and refreshes on the application's UI thread; a null new value leaves the
            // last copied button state in place.
            if (e.NewValue is IWizardNodeController node)
                Application.Current.Dispatcher.Invoke(() => {

                    node.PropertyChanged += wizard.Node_PropertyChanged;
                    wizard.UpdateUI(node);
                });

            wizard.OnPropertyChanged(nameof(CurrentNode));
        }

        /// <summary>
        /// Refreshes from CurrentNode rather than from the sender, and ignores senders that are not
        /// wizard steps.
        /// </summary>
        private void Node_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!(sender is IWizardNodeController))
                return;

            Application.Current.Dispatcher.Invoke(() =>
            {
                UpdateUI(CurrentNode);
            });
        }

        public IWizardNodeController CurrentNode
        {
            get
            {
                return GetValue(CurrentNodeProperty) as IWizardNodeController;
            }
            set
            {
                // When the value changes, SetValue triggers OnPropertyChanged, which already
                // refreshes; this call also refreshes when the same step is assigned again, as the
                // Loaded handler does.
                SetValue(CurrentNodeProperty, value);

                if (value != null)
                    UpdateUI(value);
            }
        }

        /// <summary>
        /// Copies every button-related value from the step inside one dispatcher call, so each
        /// setter raises PropertyChanged on the UI thread; node must not be null.
        /// </summary>
        private void UpdateUI(IWizardNodeController node)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                HelpUrl = node.HelpUrl;
                HelpVisibility = node.HelpVisibility;

                PreviousText = node.PreviousText;
                PreviousEnabled = node.PreviousEnabled;
                PreviousVisibility = node.PreviousVisibility;

                NextText = node.NextText;
                NextEnabled = node.NextEnabled;
                NextVisibility = node.NextVisibility;
                NextImage = node.NextImage;
                NextImageVisibility = node.NextImageVisibility;

                Finish = node.Finish;
                FinishText = node.FinishText;
                FinishEnabled = node.FinishEnabled;
                FinishVisibility = node.FinishVisibility;
            });
        }

        private string _helpUrl;
        public string HelpUrl
        {
            get { return _helpUrl; }
            set { _helpUrl = value; OnPropertyChanged(nameof(HelpUrl)); }
        }

        private Visibility _helpVisibility;
        public Visibility HelpVisibility
        {
            get { return _helpVisibility; }
            set { _helpVisibility = value; OnPropertyChanged(nameof(HelpVisibility)); }
        }

        private string _previousText;
        public string PreviousText
        {
            get { return _previousText; }
            set { _previousText = value; OnPropertyChanged(nameof(PreviousText)); }
        }

        private bool _previousEnabled;
        public bool PreviousEnabled
        {
            get { return _previousEnabled; }
            set { _previousEnabled = value; OnPropertyChanged(nameof(PreviousEnabled)); }
        }

        private Visibility _previousVisibility;
        public Visibility PreviousVisibility
        {
            get { return _previousVisibility; }
            set { _previousVisibility = value; OnPropertyChanged(nameof(PreviousVisibility)); }
        }

        private string _nextText;
        public string NextText
        {
            get { return _nextText; }
            set { _nextText = value; OnPropertyChanged(nameof(NextText)); }
        }

        private bool _nextEnabled;
        public bool NextEnabled
        {
            get { return _nextEnabled; }
            set { _nextEnabled = value; OnPropertyChanged(nameof(NextEnabled)); }
        }

        private Visibility _nextVisibility;
        public Visibility NextVisibility
        {
            get { return _nextVisibility; }
            set { _nextVisibility = value; OnPropertyChanged(nameof(NextVisibility)); }
        }

        private BitmapSource _nextImage;
        public BitmapSource NextImage
        {
            get { return _nextImage; }
            set { _nextImage = value; OnPropertyChanged(nameof(NextImage)); }
        }

        private Visibility _nextImageVisibility;
        public Visibility NextImageVisibility
        {
            get { return _nextImageVisibility; }
            set { _nextImageVisibility = value; OnPropertyChanged(nameof(NextImageVisibility)); }
        }

        public ICommand _finish;
        public ICommand Finish
        {
            get { return _finish; }
            set { _finish = value; OnPropertyChanged(nameof(Finish)); }
        }

        private string _finishText;
        public string FinishText
        {
            get { return _finishText; }
            set { _finishText = value; OnPropertyChanged(nameof(FinishText)); }
        }

        private bool _finishEnabled;
        public bool FinishEnabled
        {
            get { return _finishEnabled; }
            set { _finishEnabled = value; OnPropertyChanged(nameof(FinishEnabled)); }
        }

        private Visibility _finishVisibility;
        public Visibility FinishVisibility
        {
            get { return _finishVisibility; }
            set { _finishVisibility = value; OnPropertyChanged(nameof(FinishVisibility)); }
        }

        /// <summary>
        /// Created in the constructor and bound by the Help, Next and Previous buttons.
        /// </summary>
        public Command HelpCommand { get; set; }
        public Command NextCommand { get; set; }
        public Command PreviousCommand { get; set; }

        public WizardControl()
        {
            InitializeComponent();
            Loaded += WizardControl_Loaded;

            // Gives the four buttons this control as their data context, so their bindings resolve
            // against it rather than against the inherited data context.
            btnHelp.DataContext = this;
            btnPrevious.DataContext = this;
            btnNext.DataContext = this;
            btnFinish.DataContext = this;

            HelpCommand = new Command(Help, true);
            NextCommand = new Command(Next, true);
            PreviousCommand = new Command(Previous, true);
        }

        /// <summary>
        /// Reassigns the current value through the setter, so the buttons are filled in even when
        /// the value arrived before loading; a null value copies nothing.
        /// </summary>
        private void WizardControl_Loaded(object sender, RoutedEventArgs e)
        {
            CurrentNode = GetValue(CurrentNodeProperty) as IWizardNodeController;
        }

        /// <summary>
        /// Does nothing without a help link; otherwise it passes the link to Process.Start and
        /// disposes the returned Process object at once.
        /// </summary>
        private void Help()
        {
            if (string.IsNullOrEmpty(HelpUrl))
                return;

            using (Process.Start(HelpUrl))
            {

            }

        }

        /// <summary>
        /// Requires CurrentNode to be set, and returns before raising any event when there is no
        /// next step. For example, from step A with Next B, listeners see OldNode A and NewNode B,
        /// followed by A.NavigateAway, the switch, B.NavigateTo and NavigationChanged, in that
        /// order.
        /// </summary>
        private void Next()
        {
            var oldNode = CurrentNode;
            var newNode = CurrentNode.Next;
            if (newNode == null)
                return;

            var pargs = new PreviewNavigationChangedEventArgs()
            {
                OldNode = CurrentNode,
                NewNode = newNode
            };

            PreviewNavigationChanged?.Invoke(this, pargs);

            if (pargs.Cancel)
                return;

            // The old step is told first, the switch then refreshes the buttons from the new step,
            // and only after that does the new step run its NavigateTo.
            CurrentNode.NavigateAway();
            CurrentNode = newNode;
            newNode.NavigateTo();

            OnNavigationChanged(oldNode, newNode);
        }

        /// <summary>
        /// Mirrors Next, but follows the Previous link.
        /// </summary>
        private void Previous()
        {
            var oldNode = CurrentNode;
            var newNode = CurrentNode.Previous;
            if (newNode == null)
                return;

            var pargs = new PreviewNavigationChangedEventArgs()
            {
                OldNode = CurrentNode,
                NewNode = newNode
            };

            PreviewNavigationChanged?.Invoke(this, pargs);

            if (pargs.Cancel)
                return;

            CurrentNode.NavigateAway();
            CurrentNode = newNode;
            newNode.NavigateTo();

            OnNavigationChanged(oldNode, newNode);
        }

        private void OnNavigationChanged(IWizardNodeController oldNode, IWizardNodeController newNode)
        {
            var nargs = new NavigationChangedEventArgs()
            {
                OldNode = oldNode,
                NewNode = newNode
            };

            NavigationChanged?.Invoke(this, nargs);
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Event data for PreviewNavigationChanged, with Cancel inherited from CancelEventArgs.
    /// </summary>
    public class PreviewNavigationChangedEventArgs : CancelEventArgs
    {
        public IWizardNodeController OldNode { get; set; }

        public IWizardNodeController NewNode { get; set; }
    }

    /// <summary>
    /// Event data for NavigationChanged, raised only after a completed move.
    /// </summary>
    public class NavigationChangedEventArgs : EventArgs
    {
        public IWizardNodeController OldNode { get; set; }

        public IWizardNodeController NewNode { get; set; }
    }
}
