/*
 * Tells whether a certificate was self-signed (1) or issued by an authority (2); no member has
 * value 0.
 */
namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    public enum KeyType
    {
        /// <summary>
        ///     This certificate is self-generated and self-signed
        /// </summary>
        SelfSigned = 1,

        /// <summary>
        ///     This certificate was issued from a certificate authority
        /// </summary>
        Issued = 2
    }
}
