using System;

namespace Obvilix.Core.LicenseManager
{
    /// <summary>
    /// Provides a class to provide a license from the user level of the application data directory (for the given user).
    /// </summary>
    public class AppDataLicenseFileProvider : LicenseFileProviderBase, ILicenseProvider
    {
        public override string LicenseDirectory => System.IO.Path.Combine(
            Environment.GetEnvironmentVariable("APPDATA"),
            @"Obvilix Software\Licenses");
    }
}
