namespace Obvilix.Core.Licensing.DataStructures
{
    /// <summary>
    /// Licence types named by product. Obvilix.Core.ConsoleExtension compares ObvilixLicenseTypeStatus.LicenseType with
    /// these, so they are LicenseType values.
    /// </summary>
    public static class ObvilixLicenseType
    {
        public const LicenseType ObvilixBrowserExtension = LicenseType.ObvilixBrowserExtension;
    }
}
