/*
 * Gives wizard steps a default implementation in which each settable property stores its value and
 * raises PropertyChanged. Derived values, such as help visibility and the enabled states of
 * Previous, Next and Finish, are computed from the links and from IsInputComplete. Setting
 * Previous or Next also sets the matching back link on the other step, so steps can be chained
 * from either side.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Obvilix.WPF.Wizard
{
    public abstract class WizardNodeControllerBase : IWizardNodeController
    {

        public event PropertyChangedEventHandler PropertyChanged;

        private Page _page;
        public Page Page
        {
            get { return _page; }
            set { _page = value; OnPropertyChanged(nameof(Page)); }
        }

        /// <summary>
        /// Always true here; an override returning false disables both Next and Finish. The host
        /// only sees a change in it once a PropertyChanged for NextEnabled or FinishEnabled is
        /// raised.
        /// </summary>
        public virtual bool IsInputComplete { get { return true; } }

        private string _helpUrl;
        public virtual string HelpUrl
        {
            get { return _helpUrl; }
            // Also notifies HelpVisibility, because that value is derived from the link.
            set { _helpUrl = value; OnPropertyChanged(nameof(HelpUrl)); OnPropertyChanged(nameof(HelpVisibility)); }
        }

        public virtual Visibility HelpVisibility
        {
            // Uses Hidden rather than Collapsed when there is no link, so the button keeps its
            // space in the layout.
            get { return string.IsNullOrEmpty(HelpUrl) ? Visibility.Hidden : Visibility.Visible; }
        }

        private IWizardNodeController _previous;
        public virtual IWizardNodeController Previous
        {
            get { return _previous; }
            // For example, B.Previous = A sets A.Next to B; A's Next setter then sees that
            // B.Previous is already A and stops, which links the pair without endless recursion.
            // Setting null does not clear the other side's link.
            set { _previous = value; 

                if (_previous != null && _previous.Next != this)
                    _previous.Next = this;

                OnPropertyChanged(nameof(Previous));
                OnPropertyChanged(nameof(PreviousEnabled));
                OnPropertyChanged(nameof(PreviousVisibility));
            }
        }

        private string _previousText;
        public virtual string PreviousText
        {
            get { return _previousText; }
            set { _previousText = value; OnPropertyChanged(nameof(PreviousText)); }
        }

        /// <summary>
        /// Enabled whenever a previous step exists, since going back does not check whether input
        /// is complete.
        /// </summary>
        public virtual bool PreviousEnabled { get { return 
                    Previous != null; } }

        private Visibility _previousVisibility;
        public virtual Visibility PreviousVisibility
        {
            get { return _previousVisibility; }
            set { _previousVisibility = value; OnPropertyChanged(nameof(PreviousVisibility)); }
        }

        private IWizardNodeController _next;

        public virtual IWizardNodeController Next
        {
            get { return _next; }
            set
            {
                // Back-links the same way as Previous, and also notifies FinishEnabled because
                // that value depends on Next being null.
                _next = value;

                if (_next != null && _next.Previous != this)
                    _next.Previous = this;

                OnPropertyChanged(nameof(Next));
                OnPropertyChanged(nameof(NextEnabled));
                OnPropertyChanged(nameof(NextVisibility));
                OnPropertyChanged(nameof(FinishEnabled));
            }
        }

        private string _nextText;
        public virtual string NextText
        {
            get { return _nextText; }
            set { _nextText = value; OnPropertyChanged(nameof(NextText)); }
        }

        public virtual bool NextEnabled {  get { return Next != null && IsInputComplete; } }

        private Visibility _nextVisibility;
        public virtual Visibility NextVisibility
        {
            get { return _nextVisibility; }
            set { _nextVisibility = value; OnPropertyChanged(nameof(NextVisibility)); }
        }

        private BitmapSource _nextImage;
        public virtual BitmapSource NextImage
        {
            get { return _nextImage; }
            set { _nextImage = value; OnPropertyChanged(nameof(NextImage)); }
        }

        private Visibility _nextImageVisibility;
        public virtual Visibility NextImageVisibility
        {
            get { return _nextImageVisibility; }
            set { _nextImageVisibility = value; OnPropertyChanged(nameof(NextImageVisibility)); }
        }

        public ICommand _finish;
        public virtual ICommand Finish
        {
            get { return _finish; }
            set { _finish = value; OnPropertyChanged(nameof(Finish)); }
        }

        private string _finishText;
        public virtual string FinishText
        {
            get { return _finishText; }
            set { _finishText = value; OnPropertyChanged(nameof(FinishText)); }
        }

        /// <summary>
        /// True only on a last step, one with no Next, whose input is complete, so in this class
        /// Next and Finish are never enabled together.
        /// </summary>
        public virtual bool FinishEnabled {  get { return Next == null && IsInputComplete; } }

        private Visibility _finishVisibility;
        public virtual Visibility FinishVisibility
        {
            get { return _finishVisibility; }
            set { _finishVisibility = value; OnPropertyChanged(nameof(FinishVisibility)); }
        }

        /// <summary>
        /// Hooks the host calls on the arriving and the leaving step; both are empty by default.
        /// </summary>
        public virtual void NavigateTo() { }

        public virtual void NavigateAway() { }

        public void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
