using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace EvviBex.Node.DeleteFilesOnRestart
{
    /// <summary>
    /// This class represents an object containing the gpt.ini file, 
    /// located at %SYSTEMROOT%\System32\GroupPolicy
    /// </summary>
    public class Gpt
    {
        public uint Version { get; set; }
        public IList<string> gPCMachineExtensionNames { get; set; }
        private readonly IList<string> otherEntries = new List<string>();

        public Gpt()
        {
            gPCMachineExtensionNames = new List<string>();
            Version = 1;
        }

        /// <summary>
        /// Reads the gpt.ini file and packages the contents in a Gpt object.
        /// Example below:
        /// [General]
        /// gPCMachineExtensionNames=[{42B5FAAE-6536-11D2-AE5A-0000F87571E3}{40B6664F-4972-11D1-A7CA-0000F87571E3}]
        /// Version=10
        /// </summary>
        /// <param name="path">The path where the ini file is</param>
        /// <returns>A Gpt object containing the ini data</returns>
        public static Gpt ReadIni(string path)
        {
            if (File.Exists(path) == false)
            {
                return new Gpt();
            }

            var gpt = new Gpt();

            var fileLines = File.ReadAllLines(path);
            foreach (var line in fileLines)
            {
                if (line.ToLower().Contains("version="))
                {
                    var keyAndValue = line.Split('=');
                    gpt.Version = uint.Parse(keyAndValue[1]);
                }
                else if (line.ToLower().Contains("gpcmachineextensionnames="))
                {
                    var keyAndValue = line.Split('=');
                    var extSplit = keyAndValue[1].Split(']');
                    foreach (var entry in extSplit)
                    {
                        if (!string.IsNullOrEmpty(entry))
                        {
                            if (entry.StartsWith("["))
                            {
                                gpt.gPCMachineExtensionNames.Add(entry.Substring(1));
                            }
                        }
                    }
                }
                else if (line.Trim().Length > 0 && !line.Trim().Equals("[General]", StringComparison.OrdinalIgnoreCase))
                {
                    gpt.otherEntries.Add(line);
                }
            }

            return gpt;
        }

        /// <summary>
        /// Writes all data in the Gpt object to the given path
        /// </summary>
        /// <param name="path">the path to write the gpt.ini file to</param>
        public void SaveIni(string path)
        {
            var output = "[General]";
            if (gPCMachineExtensionNames.Count > 0)
            {
                output += Environment.NewLine + "gPCMachineExtensionNames=";
                foreach (var ext in gPCMachineExtensionNames)
                {
                    output += "[" + ext + "]";
                }
            }
            output += Environment.NewLine + "Version=" + Version.ToString() + Environment.NewLine;
            foreach (var entry in otherEntries)
            {
                output += entry + Environment.NewLine;
            }
            UTF8Encoding encoding = new UTF8Encoding(false);
            File.WriteAllText(path, output, encoding);
        }
    }
}
