// Stand-in for AvalonEdit (ICSharpCode.AvalonEdit): the code editor control, used by Obvilix.Core.ConsoleExtension's PowerShellScriptControl
// (<avalonedit:TextEditor x:Name="textEditor"/>, textEditor.Document). The stand-in edits its Document in a plain
// multi-line TextBox (no highlighting): typing changes the document, and a change of the document shows in the box.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ICSharpCode.AvalonEdit.Document;

namespace ICSharpCode.AvalonEdit
{
    public class TextEditor : ContentControl
    {
        public static readonly DependencyProperty DocumentProperty = DependencyProperty.Register(
            nameof(Document), typeof(TextDocument), typeof(TextEditor),
            new FrameworkPropertyMetadata(null, (d, e) => ((TextEditor)d).OnDocumentChanged((TextDocument)e.OldValue, (TextDocument)e.NewValue)));

        private readonly TextBox _box;
        private bool _syncing;

        public TextEditor()
        {
            _box = new TextBox
            {
                AcceptsReturn = true,
                AcceptsTab = true,
                FontFamily = new FontFamily("Consolas"),
                HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
            };
            _box.TextChanged += (s, e) => Sync(() => { if (Document != null) Document.Text = _box.Text; });
            Content = _box;
            Document = new TextDocument();
        }

        public TextDocument Document
        {
            get => (TextDocument)GetValue(DocumentProperty);
            set => SetValue(DocumentProperty, value);
        }

        private void OnDocumentChanged(TextDocument oldDocument, TextDocument newDocument)
        {
            if (oldDocument != null)
            {
                oldDocument.ChangeCompleted -= OnDocumentTextChanged;
            }

            if (newDocument != null)
            {
                newDocument.ChangeCompleted += OnDocumentTextChanged;
            }

            Sync(() => _box.Text = newDocument?.Text ?? string.Empty);
        }

        private void OnDocumentTextChanged(object sender, System.EventArgs e) => Sync(() => _box.Text = Document.Text);

        // one side's change updates the other without coming back
        private void Sync(System.Action update)
        {
            if (_syncing)
            {
                return;
            }

            _syncing = true;
            try
            {
                update();
            }
            finally
            {
                _syncing = false;
            }
        }
    }
}
