/*
 * Declares an attached dependency property, EncryptedPassword, that holds a SecureString on any
 * element, with the static Get and Set pair WPF uses to read and write it. No metadata is
 * registered, so the value stays null until set.
 */
using System.Security;
using System.Windows;

namespace Obvilix.Core.ConsoleExtension.Plugin.Configure.Pages.Licensing
{
    static class PasswordBoxAttachedProperties
    {
        public static readonly DependencyProperty EncryptedPasswordProperty =
            DependencyProperty.RegisterAttached("EncryptedPassword", typeof(SecureString), typeof(PasswordBoxAttachedProperties));

        public static SecureString GetEncryptedPassword(DependencyObject obj)
        {
            return (SecureString)obj.GetValue(PasswordBoxAttachedProperties.EncryptedPasswordProperty);
        }

        public static void SetEncryptedPassword(DependencyObject obj, SecureString value)
        {
            obj.SetValue(PasswordBoxAttachedProperties.EncryptedPasswordProperty, value);
        }
    }
}
