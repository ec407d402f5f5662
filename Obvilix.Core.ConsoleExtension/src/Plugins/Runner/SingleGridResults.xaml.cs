/*
 * Shows results in a grid window whose columns are created on demand from events raised by the
 * ISingleGridViewModel set as its DataContext, and closes the window when that model asks.
 * Handlers move from the old model to the new one whenever DataContext changes, so only the
 * current model drives the window.
 */
using Obvilix.Core.ConsoleExtension.Shared.UI;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Plugins.Runner {
    /// <summary>
    /// Interaction logic for SingleGridResults.xaml
    /// </summary>
    internal partial class SingleGridResults : Window {
        public SingleGridResults() {
            this.InitializeComponent();
        }

        private void Context_RequestClose ( object sender, EventArgs e ) {
            this.Close ( );
        }

        private void Context_ResultsColumnAdded ( object sender, ColumnAddedEventArgs e ) { 
            // Column events may come from a non-UI thread, so Invoke runs the add on the
            // application dispatcher and waits for it to finish.
            Application.Current.Dispatcher.Invoke ( new Action ( ( ) => {
                try {
                    DataGridTextColumn itm = new DataGridTextColumn ( ) {
                        Header = e.ColumnName,
                        Binding = new System.Windows.Data.Binding ( @".[" + e.ColumnName + "]" ),
                        DisplayIndex = e.Index
                    };

                    this.Results.Columns.Add ( itm );
                } catch {
                    DataGridTextColumn itm = new DataGridTextColumn ( ) {
                        Header = e.ColumnName,
                        Binding = new System.Windows.Data.Binding ( @".[" + e.ColumnName + "]" )
                    }; 
                    this.Results.Columns.Add ( itm );
                }
            } ));

            
        }

        private void Txt_Log_TextChanged ( object sender, TextChangedEventArgs e ) {
            if ( sender is TextBox itm ) {
                // This keeps the log scrolled to the newest text.
                itm.ScrollToEnd ( );
            } 
        }

        private void Window_DataContextChanged ( object sender, DependencyPropertyChangedEventArgs e ) {
            // Unsubscribing from the replaced model stops it from closing this window or adding
            // columns.
            if ( e.OldValue is ISingleGridViewModel oldMdl ) {
                oldMdl.RequestClose -= this.Context_RequestClose;
                oldMdl.ColumnAdded -= this.Context_ResultsColumnAdded;
            }
            if ( e.NewValue is ISingleGridViewModel mdl ) { 
                mdl.RequestClose += this.Context_RequestClose; 
                mdl.ColumnAdded += this.Context_ResultsColumnAdded;
            }
        } 
    }
}
