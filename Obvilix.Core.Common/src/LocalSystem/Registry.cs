/*
 * Reads the console install directory and writes the server address in the 32-bit view of the
 * local machine registry, returning failures as results instead of throwing. OpenBaseKey wraps a
 * hive and view in the RegistryKey abstraction.
 */
using Microsoft.Win32;

namespace Obvilix.Core.Common.LocalSystem;

internal class Registry : IRegistry
{
    public Result<string> GetAdminConsoleInstallDir()
    {
        try
        {
            // The 32-bit view is opened explicitly, so a 64-bit process reads the same keys as a
            // 32-bit one.
            using var baseKey = Microsoft.Win32.RegistryKey
                .OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
            using var key = baseKey.OpenSubKey("SOFTWARE\\Microsoft\\ConfigMgr10\\Setup");

            if (key == null)
            {
                return Result.Fail<string>("Setup key was not found.");
            }

            // A non-string value makes this cast throw, which the catch turns into the generic
            // registry failure.
            var dir = (string)key.GetValue("UI Installation Directory", null);

            return string.IsNullOrWhiteSpace(dir) 
                ? Result.Fail<string>("Value is empty or missing: UI Installation Directory") 
                : Result.Ok(dir);
        }
        catch (Exception ex)
        {
            return Result.Fail<string>(ex, "A registry error occurred.");
        }
    }

    public Result<string> SaveRmsServerUrl(string url)
    {
        try
        {
            url = (url ?? "").Trim().TrimEnd('/');
            // An empty address passes validation and is written as an empty string.
            if (!string.IsNullOrWhiteSpace(url) && !Uri.TryCreate(url, UriKind.Absolute, out _))
            {
                return Result.Fail<string>("Invalid URI provided in SaveRmsServerUrl.");
            }

            using var baseKey = Microsoft.Win32.RegistryKey
                .OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
            using var key = baseKey.OpenSubKey("SOFTWARE\\Obvilix Software\\Obvilix Console Extension", true);

            if (key == null)
            {
                return Result.Fail<string>("Console Extension key was not found.");
            }

            key.SetValue("ServerUri", url, RegistryValueKind.String);

            return Result.Ok(url);
        }
        catch (Exception ex)
        {
            return Result.Fail<string>(ex, "A registry error occurred.");
        }
    }

    public IRegistryKey OpenBaseKey(RegistryHive hive, RegistryView view)
    {
        return new RegistryKey(hive, view);
    }
}
