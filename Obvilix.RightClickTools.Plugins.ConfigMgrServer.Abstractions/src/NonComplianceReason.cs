/*
 * Gives each drive encryption compliance failure a numeric code and, through the DataAnnotations
 * Display attribute, a readable sentence for it. The first seventeen members carry no explicit
 * value, so they number themselves from 0 in declaration order, from CipherNotAES256 as 0 to
 * NotMinimumOfXtsAes256 as 16. NoneOrUnknown is pinned at 99. The underlying type is uint, so
 * every code is non-negative.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Most codes are implicit, so each value depends on the member's position. Inserting a member
    /// between NoTpmFound (5) and TpmNotVisible (6), for example, would move TpmNotVisible to 7 and
    /// shift every later code by one, so any number already stored or compared would then name a
    /// different reason. Existing numbers stay put only when a new member goes after
    /// NotMinimumOfXtsAes256 or is given an explicit value.
    /// </summary>
    public enum NonComplianceReason : uint
    {
        /// <summary>
        /// Cipher strength is not AES 256
        /// </summary>
        [Display(Name = "Cipher strength not AES 256")]
        CipherNotAES256,
        /// <summary>
        /// BitLocker policy requires this volume to be encrypted and it is not.
        /// </summary>
        [Display(Name = "BitLocker policy requires this volume to be encrypted, but it isn't")]
        NotEncrypted,
        /// <summary>
        /// BitLocker policy requires this volume to not be encrypted, but it is.
        /// </summary>
        [Display(Name = "BitLocker policy requires this volume to be not encrypted, but it is")]
        ShouldNotBeEncrypted,
        /// <summary>
        /// BitLocker policy requires this volume to use a TPM protector, but it does not have one.
        /// </summary>
        [Display(Name = "BitLocker policy requires this volume to use a TPM protector, but it doesn't")]
        NoTpmProtector,
        /// <summary>
        /// BitLocker policy requires this volume to use a TPM+PIN protector, but it does not have one.
        /// </summary>
        [Display(Name = "BitLocker policy requires this volume to use a TPM+PIN protector, but it doesn't")]
        NoTpmAndPinProtector,
        /// <summary>
        /// BitLocker policy does not allow non-TPM machines to report as compliant.
        /// </summary>
        [Display(Name = "BitLocker policy doesn't allow non-TPM machines to report as compliant")]
        NoTpmFound,
        /// <summary>
        /// Volume has a TPM protector, but the volume is not visible to the TPM.
        /// </summary>
        [Display(Name = "Volume has a TPM protector, but the TPM isn't visible")]
        TpmNotVisible,
        /// <summary>
        /// BitLocker policy requires this volume to use a password protector, but it does not have one.
        /// </summary>
        [Display(Name = "BitLocker policy requires this volume to use a password protector, but it doesn't have one")]
        NoPasswordProtector,
        /// <summary>
        /// BitLocker policy requires this volume to not use a password protector, but it does have one.
        /// </summary>
        [Display(Name = "BitLocker poliicy requires this volume to not use a password protector, but it has one ")]
        ShouldNotHavePasswordProtector,
        /// <summary>
        /// BitLocker policy requires this volume to use an auto-unlock protector, but it does not have one.
        /// </summary>
        [Display(Name = "BitLocker policy requires this volume to use an auto-unlock protector, but it doesn't have one")]
        NoAutoUnlock,
        /// <summary>
        /// BitLocker policy requires this volume to not use an auto-unlock protector, but it does have one.
        /// </summary>
        [Display(Name = "BitLocker policy requirest this volume to not use an auto-unlock protector, but it has one")]
        ShouldNotHaveAutoUnlock,
        /// <summary>
        /// BitLocker detects a policy conflict which prevents it from reporting as compliant. 
        /// </summary>
        [Display(Name = "BitLocker detects a policy conflict which prevents it from reporting as compliant")]
        PolicyConflict,
        /// <summary>
        /// A system volume is needed to encrypt the OS volume, but it does not exist. 
        /// </summary>
        [Display(Name = "A system volume is needed to encrypt the OS volume, but it isn't present")]
        NonPresentSystemVolume,
        /// <summary>
        /// Protection is suspended for the volume.
        /// </summary>
        [Display(Name = "Protection is suspended for the volume")]
        ProtectionSuspended,
        /// <summary>
        /// The auto-unlock protector is unsafe unless the OS volume is also encrypted. 
        /// </summary>
        [Display(Name = "Auto-unlock protector is unsafe unless the OS volume is encrypted")]
        AutoUnlockWithoutOsVolumeEncryption,
        /// <summary>
        /// Policy requires minimum cipher strength is XTS-AES-128 bit, but the cipher strength is weaker. 
        /// </summary>
        [Display(Name = "Policy requires minimum cypher strength is XTS-AES-128 bit, actual cypher strength is weaker")]
        NotMinimumOfXtsAes128,
        /// <summary>
        /// Policy requires minimum cipher strength is XTS-AES-256 bit, but the cipher strength is weaker. 
        /// </summary>
        [Display(Name = "Policy requires minimum cypher strength is XTS-AES-256 bit, actual cypher strength is weaker.")]
        NotMinimumOfXtsAes256,
        /// <summary>
        /// The default value of this type is 0, which is CipherNotAES256, not this member, so a
        /// field left unset reads as a cipher failure until NoneOrUnknown is assigned explicitly.
        /// Unlike every other member, this one has no Display attribute, so a Display lookup on it
        /// finds none. The codes from 17 to 98 belong to no member, so explicit new codes can take
        /// them without moving any existing value.
        /// </summary>
        NoneOrUnknown = 99
    }
}
