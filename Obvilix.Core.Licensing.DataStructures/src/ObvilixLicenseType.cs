namespace Obvilix.Core.Licensing.DataStructures
{
    /// <summary>
    /// Licence types named by product. 085 compares ObvilixLicenseTypeStatus.LicenseType with
    /// these, so they are LicenseType values.
    /// </summary>
    public static class ObvilixLicenseType
    {
        public const LicenseType ObvilixBrowserExtension = LicenseType.ObvilixBrowserExtension;
    }
}
