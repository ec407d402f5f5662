/*
 * Points license file storage at Obvilix Software\Licenses under the PROGRAMDATA folder,
 * inheriting the rest from the base class.
 */
using System;
using System.IO;

namespace Obvilix.Core.LicenseManager
{
    public class ProgramDataLicenseFileProvider : LicenseFileProviderBase, ILicenseProvider
    {
        public override string LicenseDirectory => Path.Combine(Environment.GetEnvironmentVariable("PROGRAMDATA"), @"Obvilix Software\Licenses");
    }
}
