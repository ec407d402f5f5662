namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Defines the KeyProtectorTypes for Drive Encryption
    /// </summary>
    public enum KeyProtectorTypes : uint
    {
        /// <summary>
        /// If the KeyProtectorType is unknown or not applicable
        /// </summary>
        UnknownOrOther = 0,
        /// <summary>
        /// If the key protector type is TPM
        /// </summary>
        TPM = 1,
        /// <summary>
        /// If the key protector type is an external key
        /// </summary>
        ExternalKey = 2,
        /// <summary>
        /// If the key protector type is a numeric recovery password key
        /// </summary>
        NumericRecoveryPassword = 3,
        /// <summary>
        /// If the key protector type is TPM and Pin
        /// </summary>
        TPMAndPIN = 4,
        /// <summary>
        /// If the key protector type is TPM and Startup key
        /// </summary>
        TPMAndStartupKey = 5,
        /// <summary>
        /// If the key protector type is TPM, Pin, and Startup key
        /// </summary>
        TPMAndPINAndStartupKey = 6,
        /// <summary>
        /// If the key protector type is Public key
        /// </summary>
        PublicKey = 7,
        /// <summary>
        /// If the key protector type is Passphrase
        /// </summary>
        Passphrase = 8,
        /// <summary>
        /// If the key protector is TPM and Certificate
        /// </summary>
        TPMCertificate = 9,
        /// <summary>
        /// If the key type is a CrypotAPINextGenerationProtector
        /// </summary>
        CryptoAPINextGenerationProtector = 10
    }
}
