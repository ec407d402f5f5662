/*
 * Holds the values the update window binds to: the release notes and URL passed in, plus a fixed
 * header string.
 */
using Obvilix.Core.ConsoleExtension.Common;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.UpdateWindow
{
    internal class UpdateWindow_ViewModel
    {
        /// <summary>
        /// LearnMore_Click reads this to decide whether to launch anything.
        /// </summary>
        public string UpdateUrl { get; set; }
        public string HeaderText { get; set; }
        public string ReleaseNotes { get; set; }

        public UpdateWindow_ViewModel(UpdatedProducts products, string releaseNotes, string url)
        {
            ReleaseNotes = releaseNotes;
            UpdateUrl = url;
            HeaderText = "A new Obvilix Software release is available!";
        }
    }
}
