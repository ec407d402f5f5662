/*
 * Implements the wizard node controller interface with inert behaviour: plain auto-properties that
 * never raise change notifications, navigation hooks that do nothing, and a page holding one
 * centred line of text. A wizard host can bind to it and navigate through it without any state
 * changing.
 */
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Obvilix.WPF.Wizard;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.Fakes
{
    internal class FakeWizardNodeController : IWizardNodeController, INotifyPropertyChanged
    {
        /// <summary>
        /// Nothing in the class assigns the get-only properties, so they keep their defaults: the
        /// flags stay false and the Visibility values stay Visible, the enum's zero value.
        /// </summary>
        public bool IsInputComplete { get; }
        public IWizardNodeController Previous { get; set; }
        public string PreviousText { get; set; }
        public bool PreviousEnabled { get; }
        public System.Windows.Visibility PreviousVisibility { get; set; }
        public IWizardNodeController Next { get; set; }
        public string NextText { get; set; }
        public bool NextEnabled { get; }
        public System.Windows.Visibility NextVisibility { get; }
        public BitmapSource NextImage { get; set; }
        public System.Windows.Visibility NextImageVisibility { get; set; }
        public ICommand Finish { get; set; }
        public string FinishText { get; set; }
        public bool FinishEnabled { get; }
        public System.Windows.Visibility FinishVisibility { get; set; }
        public string HelpUrl { get; set; }
        public System.Windows.Visibility HelpVisibility { get; }
        /// <summary>
        /// Nothing in the class raises this event, so bindings see only the values present when
        /// they first read them.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Both navigation callbacks are empty, so moving to or away from this node has no effect.
        /// </summary>
        public void NavigateAway()
        {
        }

        public void NavigateTo()
        {
        }

        /// <summary>
        /// Each instance builds its own page once, when it is created. Assigning the property
        /// replaces the whole page.
        /// </summary>
        public System.Windows.Controls.Page Page { get; set; } =
            new System.Windows.Controls.Page()
            {
                Content = new System.Windows.Controls.TextBlock()
                {
                    Text = "This is some fake content.",
                    VerticalAlignment = System.Windows.VerticalAlignment.Center,
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                    FontSize = 24
                },
            };
    }
}
