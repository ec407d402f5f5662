/*
 * Plain settings object, read through IWritableOptions by SettingProvider. Its defaults turn on
 * update checks and running in the ConfigMgr console process.
 */
using System;
using System.Collections.Generic;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.Core.ConsoleExtension.Services.Settings;

internal class CoreSettings
{
    public string XmlInstallPath { get; set; }

    public string ToolInstallPath { get; set; }

    public IObvilixServerUrlProvider ObvilixServerUrlProvider { get; set; }

    /// <summary>
    /// Null when no provider is set. A null or empty value sends the settings providers to local or
    /// self-hosted lookups.
    /// </summary>
    public string ObvilixManagementServer => ObvilixServerUrlProvider?.GetServerUri();

    public DateTimeOffset LastUpdateCheck { get; set; }

    public DateTimeOffset LastLicenseCheck { get; set; }

    public bool AutomaticallyCheckForUpdates { get; set; } = true;

    public bool InConsoleDebugLogging { get; set; } = false;

    public bool SkipTempFileDelete { get; set; } = false;

    public bool RunInConfigMgrConsoleProcess { get; set; } = true;

    public List<String> Certificates { get; set; } = new List<string>();
}
