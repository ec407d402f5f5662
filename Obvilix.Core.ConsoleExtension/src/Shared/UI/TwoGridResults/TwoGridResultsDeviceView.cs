/*
 * Device-specific view that adds nothing to the shared two-grid results view; it only passes the
 * license service to its base.
 */
using Obvilix.Core.Licensing.DataStructures;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults
{
    internal class TwoGridResultsDeviceView : TwoGridResultsView, ITwoGridResultsDeviceView
    {
        public TwoGridResultsDeviceView(ILicenseService licenseService) : base(licenseService)
        {
        }
    }
}
