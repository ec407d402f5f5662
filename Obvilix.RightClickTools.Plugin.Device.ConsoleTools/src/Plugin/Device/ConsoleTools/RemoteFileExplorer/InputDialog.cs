/*
 * Builds a small modal prompt in code: a label, a text box prefilled with a default value, and OK
 * and Cancel buttons. A caller shows it with ShowDialog, checks the result, then reads InputText.
 * The initial selection lets a caller highlight only part of the default, such as a name before
 * its extension.
 */
using System.Windows.Controls;

namespace Plugin.Device.ConsoleTools.RemoteFileExplorer
{
    using System.Windows;

public class InputDialog : Window
{
    private readonly TextBox _textBox;
    private readonly int _selectStart;
    private readonly int _selectLength;

    public string? InputText => _textBox.Text;

    public InputDialog(string title, string prompt, string defaultValue = "", int? selectLength = null)
    {
        Title = title;
        Width = 350;
        Height = 140;
        WindowStartupLocation = WindowStartupLocation.CenterOwner;
        ResizeMode = ResizeMode.NoResize;
        _selectStart = 0;
        // The selection always starts at 0, so passing 6 with "report.txt" highlights "report",
        // while the default length highlights the whole text.
        _selectLength = selectLength ?? defaultValue.Length; // Store highlight length

        var grid = new Grid { Margin = new Thickness(10) };
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

        var promptText = new TextBlock { Text = prompt, Margin = new Thickness(0, 0, 0, 5) };
        Grid.SetRow(promptText, 0);
        grid.Children.Add(promptText);

        _textBox = new TextBox { Text = defaultValue, Height = 25 };
        Grid.SetRow(_textBox, 1);
        grid.Children.Add(_textBox);

        var buttonPanel = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            HorizontalAlignment = HorizontalAlignment.Right,
            Margin = new Thickness(0, 10, 0, 0)
        };
        Grid.SetRow(buttonPanel, 2);

        var okButton = new Button { Content = "OK", Width = 75, Margin = new Thickness(0, 0, 5, 0), IsDefault = true };
        // Setting DialogResult closes a dialog shown with ShowDialog and makes it return true;
        // IsDefault lets Enter do the same.
        okButton.Click += (s, e) => { DialogResult = true; };
        buttonPanel.Children.Add(okButton);

        // IsCancel makes Escape or a click close the dialog with a false result, so no handler is
        // needed.
        var cancelButton = new Button { Content = "Cancel", Width = 75, IsCancel = true };
        buttonPanel.Children.Add(cancelButton);

        grid.Children.Add(buttonPanel);
        Content = grid;

        // Auto-focus textbox and select the filename when the window loads
        Loaded += (s, e) =>
        {
            _textBox.Focus();
            // This runs on Loaded because the text box must be in a shown window before it can
            // take keyboard focus.
            _textBox.Select(_selectStart, _selectLength);
        };
    }
}
}
