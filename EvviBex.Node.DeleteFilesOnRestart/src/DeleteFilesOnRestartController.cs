using EvviBex.Models;
using EvviBex.Node.Base;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace EvviBex.Node.DeleteFilesOnRestart
{
    public class DeleteFilesOnRestartController : ConfiguratorControllerBase
    {
        private DeleteFilesOnRestartViewModel _vm;
        private DeleteFilesOnRestartPage _page;
        private const string ScriptName = "EvviBex.DeleteFiles.cmd";
        private const string ScriptNameWildcard = "*.Configurator.DeleteFiles.cmd";
        private readonly string IniPath = Path.Combine(Environment.SystemDirectory, "GroupPolicy", "Machine", "Scripts", "scripts.ini");
        private readonly string GptIniPath = Path.Combine(Environment.SystemDirectory, "GroupPolicy", "gpt.ini");
        private readonly string ScriptPath = Path.Combine(Environment.SystemDirectory, "GroupPolicy", "Machine", "Scripts", "Shutdown");
        private const string GptShutdownScriptString = "{42B5FAAE-6536-11D2-AE5A-0000F87571E3}{40B6664F-4972-11D1-A7CA-0000F87571E3}";

        public DeleteFilesOnRestartController() : base()
        {
            ModelType = Guid.Parse("03299EB1-1A33-42F5-9555-23599F271B11");
            _vm = new DeleteFilesOnRestartViewModel();
        }

        public override bool Apply()
        {
            if (!Directory.Exists(Path.GetDirectoryName(IniPath)))
            {
                Logger.Debug("Apply() - " + Path.GetDirectoryName(IniPath) + " does not exist, creating");
                Directory.CreateDirectory(Path.GetDirectoryName(IniPath));
            }
            if (!Directory.Exists(ScriptPath))
            {
                Logger.Debug("Apply() - " + ScriptPath + " does not exist, creating");
                Directory.CreateDirectory(ScriptPath);
            }

            var scriptsIni = ScriptsIni.ReadIni(IniPath);
            var gptIni = Gpt.ReadIni(GptIniPath);
            var scriptText = GetScriptText();

            if (!string.IsNullOrEmpty(scriptText))
            {
                File.WriteAllText(Path.Combine(ScriptPath, ScriptName), scriptText);
                if (!scriptsIni.ShutdownScripts.Any(s => s.FilePath == ScriptName))
                {
                    scriptsIni.ShutdownScripts.Add(new StartupShutdownScript
                    {
                        FilePath = ScriptName,
                        Parameters = ""
                    });
                }
                scriptsIni.SaveIni(IniPath);

                if (!gptIni.gPCMachineExtensionNames.Contains(GptShutdownScriptString))
                {
                    gptIni.gPCMachineExtensionNames.Add(GptShutdownScriptString);
                    gptIni.Version++;
                    gptIni.SaveIni(GptIniPath);
                }
            }

            ProcessStartInfo info = new ProcessStartInfo(@"c:\windows\system32\gpupdate.exe", "/force");
            info.WindowStyle = ProcessWindowStyle.Hidden;
            info.UseShellExecute = false;
            info.CreateNoWindow = true;
            using (Process.Start(info))
            {
            }

            return true;
        }

        public override bool ApplyUserConfiguration()
        {
            return true;
        }

        public override bool IsApplied()
        {
            try
            {
                if (_vm.FilesToDelete.Count == 0)
                {
                    Logger.Debug("IsApplied() - No files to delete, returning true");
                    return true;
                }

                Logger.Debug("IsApplied() - File.Exists: " + File.Exists(IniPath));
                try
                {
                    Logger.Debug("IsApplied() - Checking for file existance using OpenRead");
                    using (var stream = File.OpenRead(IniPath))
                    {
                        Logger.Debug("IsApplied() - Successfully opened file for read");
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("IsApplied() - OpenRead failed: {e}", ex);
                }

                var scriptsIni = ScriptsIni.ReadIni(IniPath);
                var iniExistsAndMatches = false;

                foreach (var script in scriptsIni.ShutdownScripts)
                {
                    Logger.Debug("IsApplied() - Checking if " + script.FilePath + " matches EvviBex.DeleteFiles.cmd");
                    if (script.FilePath == ScriptName)
                    {
                        Logger.Debug("IsApplied() - Found matching script name");
                        iniExistsAndMatches = true;
                        break;
                    }
                }

                var gptIni = Gpt.ReadIni(GptIniPath);
                iniExistsAndMatches = iniExistsAndMatches && gptIni.gPCMachineExtensionNames.Contains(GptShutdownScriptString);

                Logger.Debug("IsApplied() - Checking if script file exists " + Path.Combine(ScriptPath, ScriptName));
                iniExistsAndMatches = iniExistsAndMatches && File.Exists(Path.Combine(ScriptPath, ScriptName));

                Logger.Debug("IsApplied() - File.Exists = " + File.Exists(Path.Combine(ScriptPath, ScriptName)).ToString());

                if (File.Exists(Path.Combine(ScriptPath, ScriptName)))
                {
                    iniExistsAndMatches = iniExistsAndMatches && GetScriptText() == File.ReadAllText(Path.Combine(ScriptPath, ScriptName));
                }

                Logger.Debug("IsApplied() - Returning " + iniExistsAndMatches);
                return iniExistsAndMatches;
            }
            catch (Exception e)
            {
                Logger.Error("IsApplied() - Exception caught, returning false");
                Logger.Error("IsApplied(): {e}", e);
                return false;
            }
        }

        public override bool IsUserConfigurationApplied()
        {
            return true;
        }

        public override void LoadModelData(IModelData data)
        {
            if (data is not DeleteFilesOnRestartData dfr)
            {
                return;
            }

            _vm = new DeleteFilesOnRestartViewModel();

            if (dfr.FilesToDelete != null)
            {
                foreach (var file in dfr.FilesToDelete)
                {
                    if (file is LocalFileData)
                    {
                        _vm.FilesToDelete.Add(new LocalFile(file as LocalFileData));
                    }
                    if (file is AutoLoginUserLocalFileData)
                    {
                        _vm.FilesToDelete.Add(new AutoLoginUserLocalFile(file as AutoLoginUserLocalFileData));
                    }
                }
            }

            if (_page != null)
            {
                _page.Context = _vm;
            }
        }

        public override void LoadUI()
        {
            _page = new DeleteFilesOnRestartPage
            {
                Context = _vm
            };

            Page = _page;
            IsInputComplete = true;
        }

        public override void NavigateAway()
        {
        }

        public override void NavigateTo()
        {
        }

        public override bool RollBack()
        {
            var iniData = ScriptsIni.ReadIni(IniPath);

            var scriptsList = new List<StartupShutdownScript>();
            foreach (var script in iniData.ShutdownScripts)
            {
                if (script.FilePath.Contains(ScriptName))
                    scriptsList.Add(script);
            }

            foreach (var script in scriptsList)
                iniData.ShutdownScripts.Remove(script);

            iniData.SaveIni(IniPath);

            if (File.Exists(Path.Combine(ScriptPath, ScriptName)))
            {
                File.Delete(Path.Combine(ScriptPath, ScriptName));
            }
            try
            {
                foreach (var path in Directory.EnumerateFiles(ScriptPath, ScriptNameWildcard))
                {
                    File.Delete(path);
                }
            }
            catch (Exception ex)
            {
                Logger.Error($"RollBack() - Error deleting scripts using wildcard search {ScriptNameWildcard}: {ex}", ex);
            }

            return true;
        }

        public override bool RollBackUserConfiguration()
        {
            return true;
        }

        public override IModelData SaveModelData()
        {
            var dfr = new DeleteFilesOnRestartData
            {
                FilesToDelete = new List<ILocalFileData>()
            };

            foreach (var file in _vm.FilesToDelete)
            {
                if (file is LocalFile)
                {
                    dfr.FilesToDelete.Add((file as LocalFile).ToLocalFileData());
                }
                if (file is AutoLoginUserLocalFile)
                {
                    dfr.FilesToDelete.Add((file as AutoLoginUserLocalFile).ToAutoLoginUserLocalFileData());
                }
            }

            return dfr;
        }

        private string GetScriptText()
        {
            string scriptText = string.Empty;
            foreach (var file in _vm.FilesToDelete)
            {
                try
                {
                    string path = file.GetPath();
                    if (string.IsNullOrEmpty(path) == false)
                    {
                        scriptText += "Powershell -ExecutionPolicy Bypass -Command \"Remove-Item '" + Environment.ExpandEnvironmentVariables(path).Replace("'", "''") + "' -recurse" + Environment.NewLine;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("GetScriptText() - Error grabbing script text, skipping " + file.DisplayName + ": {e}", ex);
                }
            }
            return scriptText;
        }
    }
}
