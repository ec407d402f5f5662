/*
 * Holds one selectable content type: a display name and an ObjectContentTypeID, plus an IsChecked
 * flag that raises PropertyChanged so bound views see selection changes.
 */
namespace Obvilix.RightClickTools.ConsoleExtension.Node.Content
{
    using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
    using System.ComponentModel;

    public class ContentType : INotifyPropertyChanged
    {
        private bool isChecked = false;

        public string Name { get; set; }

        public bool IsChecked
        {
            get => isChecked;
            set
            {
                isChecked = value;
                // The event fires on every assignment, even when the value is unchanged.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsChecked)));
            }
        }

        public ObjectContentTypeID ContentTypeID { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
