/*
 * Names three activation kinds, numbered zero upward in declaration order.
 */
namespace Obvilix.Core.LicenseActivation.Primitives
{
    public enum ActivationType
    {
        ObvilixRCT,
        ObvilixShell,
        EvviBex,
    }
}
