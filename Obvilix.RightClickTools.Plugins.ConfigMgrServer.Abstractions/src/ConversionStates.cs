/*
 * Unsigned drive conversion states: 0 is fully decrypted, 1 is fully encrypted, 2 to 5 are in
 * progress or paused, and 6 is unknown.
 */
namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    public enum ConversionStates : uint
    {
        FullyDecrypted = 0,
        FullyEncrypted = 1,
        EncryptionInProgress = 2,
        DecryptionInProgress = 3,
        EncryptionPaused = 4,
        DecryptionPaused = 5,
        Unknown = 6,
    }
}
