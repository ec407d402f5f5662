/*
 * Code-behind for a page whose expanders scroll themselves into view when they are opened.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace EvviBex.Node.UnifiedWriteFilter
{
    /// <summary>
    /// Interaction logic for UnifiedWriteFilterPage.xaml
    /// </summary>
    public partial class UnifiedWriteFilterPage : Page
    {
        public UnifiedWriteFilterPage()
        {
            InitializeComponent();
        }

        public void Expander_Expanded(object sender, RoutedEventArgs e)
        {
            // A sender that is not an Expander makes the cast throw; the exception is caught and
            // nothing scrolls.
            try
            {
                Expander expander = (Expander)sender;
                expander.BringIntoView();
            }
            catch (InvalidCastException)
            { }
        }
    }
}
