using System;
using System.Runtime.Serialization;
using Obvilix.Core.SystemInformation;

namespace Obvilix.Core.Licensing.DataStructures
{
    /// <summary>
    /// A signed licence. Signature is the licence server's signature over the licence and its
    /// expiration; ActivationSignature is the activation server's signature that binds the licence
    /// to one device until ActivationExpiration.
    /// </summary>
    [DataContract]
    public class LicenseManifest<T> : Manifest<T>
    {
        /// <summary>End of the licence; covered by Signature.</summary>
        [DataMember]
        public DateTime? Expiration { get; set; }

        /// <summary>Signature of the activation server (see ActivationIsValid).</summary>
        [DataMember]
        public byte[] ActivationSignature { get; set; }

        /// <summary>End of the activation; covered by ActivationSignature.</summary>
        [DataMember]
        public DateTime? ActivationExpiration { get; set; }

        /// <inheritdoc />
        protected override object GetSignedFields()
        {
            return new { Id, Created, SerializedVersion, Data, Expiration };
        }

        /// <summary>
        /// The bytes ActivationSignature covers: the licence's Signature, the activation's
        /// expiration and the device's machine, domain and hardware hashes (not the user's, so one
        /// activation serves every user of the device).
        /// </summary>
        public byte[] GetActivationSignedContent(DeviceIdentifier device)
        {
            return Serialize(new
            {
                Signature,
                ActivationExpiration,
                device.MachineNameHash,
                device.DomainHash,
                device.HardwareIdentifier,
            });
        }

        /// <summary>
        /// True when Signature verifies with the given PEM RSA public key.
        /// </summary>
        public bool IsValid(string publicKeyPem)
        {
            return Verify(publicKeyPem, GetSignedContent(), Signature);
        }

        /// <summary>
        /// True when Signature verifies with one of the licence servers' public keys.
        /// </summary>
        public bool IsValid()
        {
            foreach (var key in LicenseSigningKeys.All)
            {
                if (IsValid(key))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// True when ActivationSignature verifies, with the given PEM RSA public key, for this
        /// licence on the given device. The caller checks ActivationExpiration against the clock.
        /// </summary>
        public bool ActivationIsValid(DeviceIdentifier device, string publicKeyPem)
        {
            if (device == null)
                return false;
            return Verify(publicKeyPem, GetActivationSignedContent(device), ActivationSignature);
        }
    }
}
