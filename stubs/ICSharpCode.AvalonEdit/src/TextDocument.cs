// Stand-in for AvalonEdit (ICSharpCode.AvalonEdit.Document): the text an editor edits. Written from Obvilix.Core.ConsoleExtension's
// PowerShellScriptControl: new TextDocument(), Text (get/set), the ChangeCompleted event, IsInUpdate.
using System;

namespace ICSharpCode.AvalonEdit.Document
{
    public class TextDocument
    {
        private string _text = string.Empty;
        private int _updateDepth;

        public TextDocument()
        {
        }

        public TextDocument(string initialText)
        {
            _text = initialText ?? string.Empty;
        }

        /// <summary>The whole text; setting it to other text replaces it and raises ChangeCompleted.</summary>
        public string Text
        {
            get => _text;
            set
            {
                var text = value ?? string.Empty;
                if (text == _text)
                {
                    return;
                }

                _updateDepth++;
                try
                {
                    _text = text;
                }
                finally
                {
                    _updateDepth--;
                }

                ChangeCompleted?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Whether a change of the text is under way.</summary>
        public bool IsInUpdate => _updateDepth > 0;

        /// <summary>Raised after the text changed.</summary>
        public event EventHandler ChangeCompleted;
    }
}
