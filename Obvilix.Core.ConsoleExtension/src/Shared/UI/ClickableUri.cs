/*
 * Pairs the text shown for a link with its target Uri.
 */
using System;

namespace Obvilix.Core.ConsoleExtension.Shared.UI
{
    public class ClickableUri
    {
        public string DisplayText { get; set; }

        public Uri Uri { get; set; }
    }
}
