/*
 * Supplies the data for the About window. The constructor looks in the executing assembly's folder
 * for EULA.txt and for Obvilix Software.png, and sets each value only when its file exists. The
 * version is read from the executing assembly.
 */
using System;


using System.IO;


using System.Reflection;


using Microsoft.Extensions.Logging;


namespace Obvilix.Core.ConsoleExtension.Plugin.About
{
    class About_ViewModel
    {
        public About_ViewModel()
        {
            if (File.Exists(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "EULA.txt")))
            {
                EULA = File.ReadAllText(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "EULA.txt"));
            }
            if (File.Exists(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Obvilix Software.png")))
            {
                ImageSource = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Obvilix Software.png");
            }
        }
         
        /// <summary>
        /// Holds the full text of EULA.txt, or stays null when that file is missing.
        /// </summary>
        public string EULA { set; get; }
         
        public Version Version
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version; }
        }

        /// <summary>
        /// Holds the full file path of the image, not its contents, or stays null when the image
        /// file is absent.
        /// </summary>
        public string ImageSource { get; set; }
    }
}
