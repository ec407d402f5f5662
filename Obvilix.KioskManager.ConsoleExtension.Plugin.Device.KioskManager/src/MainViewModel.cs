using System.Windows;
using Obvilix.Core.ConsoleExtension.Shared.UI;
using Obvilix.WPF.Wizard;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.KioskManager
{
    /// <summary>
    /// Manages the data context for the Main window.
    /// </summary>
    /// 
    /// <seealso cref="System.ComponentModel.INotifyPropertyChanged" />
    public class MainViewModel : ViewModelBase
    {
        /// <summary>
        /// The title
        /// </summary>
        private string _title;

        /// <summary>
        /// The current node
        /// </summary>
        private IWizardNodeController _currentNode;

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>
        /// The title.
        /// </value>
        public string Title { get => _title; set => SetProperty(ref _title, value, nameof(Title)); }

        /// <summary>
        /// Gets or sets the current node.
        /// </summary>
        /// <value>
        /// The current node.
        /// </value>
        public IWizardNodeController CurrentNode
        {
            get => _currentNode;
            set => SetProperty(ref _currentNode, value, nameof(CurrentNode));
        }

        public System.Windows.Input.ICommand Finish { get; set; }
    }
}
