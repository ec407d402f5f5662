/*
 * Declares an empty internal class, with no members, in the licensing namespace.
 */
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.LicenseManager;

namespace Obvilix.Core.ConsoleExtension.Services.Licensing
{
    internal class LicenseManagerInternal
    {

    }
}
