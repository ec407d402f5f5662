using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace EvviBex.Node.DeleteFilesOnRestart
{
    /// <summary>
    /// This class represents the ini file written by Windows, found at
    /// %SYSTEMROOT%\SYSTEM32\GroupPolicy\Machine\Scripts
    /// </summary>
    public class ScriptsIni
    {
        public IList<StartupShutdownScript> StartupScripts { get; set; }
        public IList<StartupShutdownScript> ShutdownScripts { get; set; }

        public ScriptsIni()
        {
            StartupScripts = new List<StartupShutdownScript>();
            ShutdownScripts = new List<StartupShutdownScript>();
        }

        /// <summary>
        /// Reads the ini file and packages it's data into a ScriptsIni object
        /// </summary>
        /// <param name="path">The path of the ini file</param>
        /// <returns>A ScriptsIni object containing the file contents</returns>
        public static ScriptsIni ReadIni(string path)
        {
            if (File.Exists(path) == false)
            {
                return new ScriptsIni();
            }

            var contents = File.ReadAllText(path);
            var startupLines = "";
            var shutdownLines = "";

            if (contents.Contains("[Startup]"))
            {
                startupLines = contents.Split(new[] { "[Startup]" }, StringSplitOptions.None)[1];
                startupLines = startupLines.Split(new[] { "[Shutdown]" }, StringSplitOptions.None)[0];
            }
            if (contents.Contains("[Shutdown]"))
            {
                shutdownLines = contents.Split(new[] { "[Shutdown]" }, StringSplitOptions.None)[1];
                shutdownLines = shutdownLines.Split(new[] { "[Startup]" }, StringSplitOptions.None)[0];
            }
            return new ScriptsIni
            {
                StartupScripts = ProcessArray(startupLines),
                ShutdownScripts = ProcessArray(shutdownLines)
            };
        }

        private static IList<StartupShutdownScript> ProcessArray(string sectionText)
        {
            IList<StartupShutdownScript> output = new List<StartupShutdownScript>();
            var lines = sectionText.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var line in lines)
            {
                var key = line.Split('=')[0];
                var keySplit = key.Split(new string[] { "CmdLine" }, StringSplitOptions.RemoveEmptyEntries);
                var cmdLine = true;
                int index;
                if (string.IsNullOrEmpty(keySplit[0]) || int.TryParse(keySplit[0], out index) == false)
                {
                    cmdLine = false;
                    keySplit = key.Split(new string[] { "Parameters" }, StringSplitOptions.RemoveEmptyEntries);
                    if (string.IsNullOrEmpty(keySplit[0]) || int.TryParse(keySplit[0], out index) == false)
                    {
                        continue;
                    }
                }

                if (output.Count <= index)
                {
                    output.Add(new StartupShutdownScript());
                }

                if (cmdLine)
                {
                    output[index].FilePath = line.Split(new[] { '=' }, 2)[1].Trim();
                }
                else
                {
                    output[index].Parameters = line.Split(new[] { '=' }, 2)[1].Trim();
                }
            }
            return output;
        }

        /// <summary>
        /// Writes the data in the object to the given path
        /// </summary>
        /// <param name="path">The path to write the ini file to</param>
        public void SaveIni(string path)
        {
            var output = "";
            if (StartupScripts != null && StartupScripts.Count > 0)
            {
                output += Environment.NewLine;
                output += "[Startup]";
                var i = 0;
                foreach (var script in StartupScripts)
                {
                    output += Environment.NewLine + i.ToString() + "CmdLine=" + script.FilePath;
                    output += Environment.NewLine + i.ToString() + "Parameters=" + script.Parameters;
                    i++;
                }
            }
            if (ShutdownScripts != null && ShutdownScripts.Count > 0)
            {
                output += Environment.NewLine;
                output += "[Shutdown]";
                var i = 0;
                foreach (var script in ShutdownScripts)
                {
                    output += Environment.NewLine + i.ToString() + "CmdLine=" + script.FilePath;
                    output += Environment.NewLine + i.ToString() + "Parameters=" + script.Parameters;
                    i++;
                }
            }
            UnicodeEncoding encoding = new UnicodeEncoding(false, true);
            File.WriteAllText(path, output, encoding);
        }
    }
}
