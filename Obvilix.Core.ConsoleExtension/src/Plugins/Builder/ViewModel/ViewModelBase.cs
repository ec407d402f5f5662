namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.ViewModel
{
    /// <summary>
    /// The builder's view models raise property changes through OnPropertyChanged; it is the shared view-model
    /// base's NotifyPropertyChanged.
    /// </summary>
    public class ViewModelBase : Shared.UI.ViewModelBase
    {
        protected void OnPropertyChanged(string propertyName) => NotifyPropertyChanged(propertyName);
    }
}
