/*
 * Mutable data holder that pairs a license manifest with a device identifier for one activation.
 */
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.SystemInformation;
using System;

namespace Obvilix.Core.LicenseActivation.Primitives
{
    public class ActivationRequest
    {
        public LicenseManifest<ObvilixLicense> ObvilixLicense { get; set; }
        public DeviceIdentifier DeviceIdentifier { get; set; }
        /// <summary>
        /// This and DeviceCount are nullable, so either can be left unset.
        /// </summary>
        public Guid? ApplicationID { get; set; }
        public int? DeviceCount { get; set; }
    }
}
