/*
 * Code-behind for a WPF window whose content and behavior all come from its XAML markup.
 */
using System.Windows;
using Obvilix.WPF.Wizard;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.KioskManager.AppliedProfileStatus
{
    public partial class AppliedProfileStatusWindow : Window
    {
        #region Constructor

        /// <summary>
        /// The constructor of the window
        /// </summary>
        public AppliedProfileStatusWindow()
        {
            // Builds the elements declared in the markup; named controls are null until this runs.
            InitializeComponent();
        }

        #endregion Constructor
    }
}
