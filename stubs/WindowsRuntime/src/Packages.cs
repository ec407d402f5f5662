// Stand-in for Windows.ApplicationModel.Package and Windows.Management.Deployment.PackageManager, as far as Obvilix.Shell.Settings and EvviBex.Node.ShellReplacement use
// them: FindPackagesForUser(userSid) and a package's Id (Name, FullName, FamilyName). Listing installed packages needs the
// Windows Runtime, which this build lacks, so FindPackagesForUser throws.
using System;
using System.Collections.Generic;
using Windows.ApplicationModel;

namespace Windows.ApplicationModel
{
    public sealed class Package
    {
        internal Package(PackageId id)
        {
            Id = id;
        }

        public PackageId Id { get; }
    }

    public sealed class PackageId
    {
        internal PackageId(string name, string fullName, string familyName)
        {
            Name = name;
            FullName = fullName;
            FamilyName = familyName;
        }

        public string Name { get; }

        public string FullName { get; }

        public string FamilyName { get; }
    }
}

namespace Windows.Management.Deployment
{
    public sealed class PackageManager
    {
        /// <summary>
        /// Packages installed for the user with this SID (the current user when empty).
        /// </summary>
        public IEnumerable<Package> FindPackagesForUser(string userSecurityId)
        {
            throw new PlatformNotSupportedException("Listing app packages needs the Windows Runtime, which this build does not include.");
        }
    }
}
