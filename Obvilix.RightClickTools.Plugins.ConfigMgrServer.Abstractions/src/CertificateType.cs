/*
 * Certificate kinds numbered 1 to 3, which leaves 0 without a named member.
 */
namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    public enum CertificateType
    {
        BootMedia = 1,
        PXE = 2,
        ISVProxy = 3
    }
}
