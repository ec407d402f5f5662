/*
 * Unsigned encryption methods 0 to 8: 0 is not encrypted, 1 to 7 are cipher or hardware variants,
 * and 8 is unknown.
 */
namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    public enum EncryptionMethods : uint
    {
        NotEncrypted = 0,
        AES128WithDiffuser = 1,
        AES256WithDiffuser = 2,
        AES128 = 3,
        AES256 = 4,
        HardwareEncryption = 5,
        XTSAES128 = 6,
        XTSAES256 = 7,
        Unknown = 8
    }
}
