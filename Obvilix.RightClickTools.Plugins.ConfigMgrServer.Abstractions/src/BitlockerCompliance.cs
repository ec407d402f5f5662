/*
 * BitLocker compliance as unsigned values 0 to 2, with Unknown set apart at 99.
 */
namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    public enum BitlockerCompliance : uint
    {
        NonCompliant = 0,
        Compliant = 1,
        NotManagedByCMSite = 2,
        Unknown = 99
    }
}
