/*
 * Holds any object in the Data dependency property; because the class derives from Freezable, an
 * instance placed in resources can receive a binding and pass the value to elements outside the
 * visual tree.
 */
using System.Windows;

namespace Obvilix.Core.ConsoleExtension.Shared.UI
{
    public class BindingProxy : Freezable
    {
        #region Overrides of Freezable

        /// <summary>
        /// Freezable needs this factory to create copies; it returns a bare instance with Data
        /// unset.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new BindingProxy();
        }

        #endregion

        public static readonly DependencyProperty DataProperty =
            DependencyProperty.Register("Data", typeof(object), typeof(BindingProxy));

        public object Data
        {
            get => GetValue(DataProperty);
            set => SetValue(DataProperty, value);
        }
    }
}
