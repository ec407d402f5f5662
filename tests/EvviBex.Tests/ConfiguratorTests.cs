using System.IO;
using System.Linq;
using Configurator;
using EvviBex.Node.DeleteFilesOnRestart;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

namespace EvviBex.Tests
{
    public class ConfiguratorTests
    {
        [Fact]
        public void ConfiguratorFindsTheApplyAndRollbackVerbsBesideIt()
        {
            PluginLoader.LoadAllPlugins(NullLogger.Instance);

            Assert.Equal("EvviBex.Plugins.Apply.ApplyCommandLine", PluginLoader.Get("Apply")?.GetType().FullName);
            Assert.Equal("EvviBex.Plugins.Rollback.RollbackCommandLine", PluginLoader.Get("rollback")?.GetType().FullName);
            Assert.Null(PluginLoader.Get("unknown"));
        }

        [Fact]
        public void DeleteFilesNodeKeepsOtherShutdownScriptsAndRegistersTheExtensionOnce()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "evvibex-gpo-" + System.Guid.NewGuid())).FullName;
            try
            {
                var scriptsPath = Path.Combine(dir, "scripts.ini");
                var gptPath = Path.Combine(dir, "gpt.ini");
                // As Windows writes them: CRLF lines, scripts.ini in UTF-16.
                File.WriteAllText(scriptsPath, "\r\n[Startup]\r\n0CmdLine=start.cmd\r\n0Parameters=\r\n[Shutdown]\r\n0CmdLine=other.cmd\r\n0Parameters=/q\r\n", System.Text.Encoding.Unicode);
                File.WriteAllText(gptPath, "[General]\r\ngPCMachineExtensionNames=[{35378EAC-683F-11D2-A89A-00C04FBBCFA2}{53D6AB1B-2488-11D1-A28C-00C04FB94F17}]\r\nVersion=10\r\n");
                const string shutdownExtension = "{42B5FAAE-6536-11D2-AE5A-0000F87571E3}{40B6664F-4972-11D1-A7CA-0000F87571E3}";

                var scripts = ScriptsIni.ReadIni(scriptsPath);
                scripts.ShutdownScripts.Add(new StartupShutdownScript { FilePath = "EvviBex.DeleteFiles.cmd", Parameters = "" });
                scripts.SaveIni(scriptsPath);
                var gpt = Gpt.ReadIni(gptPath);
                Assert.Equal(10u, gpt.Version);
                Assert.DoesNotContain(shutdownExtension, gpt.gPCMachineExtensionNames);
                gpt.gPCMachineExtensionNames.Add(shutdownExtension);
                gpt.Version++;
                gpt.SaveIni(gptPath);

                var reread = ScriptsIni.ReadIni(scriptsPath);
                Assert.Equal(new[] { "start.cmd" }, reread.StartupScripts.Select(s => s.FilePath));
                Assert.Equal(new[] { "other.cmd", "EvviBex.DeleteFiles.cmd" }, reread.ShutdownScripts.Select(s => s.FilePath));
                Assert.Equal("/q", reread.ShutdownScripts[0].Parameters);
                var rereadGpt = Gpt.ReadIni(gptPath);
                Assert.Equal(11u, rereadGpt.Version);
                Assert.Equal(2, rereadGpt.gPCMachineExtensionNames.Count);
                Assert.Contains(shutdownExtension, rereadGpt.gPCMachineExtensionNames);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void GptKeepsItsOtherEntriesWhenSaved()
        {
            var path = Path.Combine(Path.GetTempPath(), "evvibex-gpt-" + System.Guid.NewGuid() + ".ini");
            try
            {
                const string userExtensions = "gPCUserExtensionNames=[{35378EAC-683F-11D2-A89A-00C04FBBCFA2}{D02B1F73-3407-48AE-BA88-E8213C6761F1}]";
                File.WriteAllText(path, "[General]\r\ngPCMachineExtensionNames=[{35378EAC-683F-11D2-A89A-00C04FBBCFA2}{53D6AB1B-2488-11D1-A28C-00C04FB94F17}]\r\nVersion=10\r\n" + userExtensions + "\r\n");

                Gpt.ReadIni(path).SaveIni(path);

                Assert.Contains(userExtensions, File.ReadAllLines(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ScriptsIniReadsAShutdownOnlyFileAndKeepsEqualsSignsInParameters()
        {
            var path = Path.Combine(Path.GetTempPath(), "evvibex-scripts-" + System.Guid.NewGuid() + ".ini");
            try
            {
                File.WriteAllText(path, "[Shutdown]\r\n0CmdLine=other.cmd\r\n0Parameters=/mode=quiet\r\n", System.Text.Encoding.Unicode);

                var scripts = ScriptsIni.ReadIni(path);
                Assert.Equal("other.cmd", scripts.ShutdownScripts.Single().FilePath);
                Assert.Equal("/mode=quiet", scripts.ShutdownScripts.Single().Parameters);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
