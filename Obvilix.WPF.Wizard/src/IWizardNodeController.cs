/*
 * Describes one step of a wizard. It covers the page the step shows and its links to neighbouring
 * steps, plus the text, enabled state and visibility of its Previous, Next, Finish and Help
 * buttons, and it raises change notifications so a host can refresh those buttons.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Obvilix.WPF.Wizard
{
    public interface IWizardNodeController : INotifyPropertyChanged
    {
        Page Page { get; set; }

        bool IsInputComplete { get; }

        IWizardNodeController Previous { get; set; }
        string PreviousText { get; set; }
        bool PreviousEnabled { get; }
        Visibility PreviousVisibility { get; set; }

        IWizardNodeController Next { get; set; }
        string NextText { get; set; }
        bool NextEnabled { get;  }
        Visibility NextVisibility { get; }
        BitmapSource NextImage { get; set; }
        Visibility NextImageVisibility { get; set; }

        ICommand Finish { get; set; }
        string FinishText { get; set; }
        bool FinishEnabled { get; }
        Visibility FinishVisibility { get; set; }

        string HelpUrl { get; set; }

        Visibility HelpVisibility { get;  }

        /// <summary>
        /// The host calls NavigateTo after this step becomes current, and calls NavigateAway on the
        /// step being left just before the switch.
        /// </summary>
        void NavigateTo();
        void NavigateAway();
    }
}
