/*
 * Two date-order choices; with no explicit values, MMddyyyy is 0, the default.
 */
namespace Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions
{
    public enum DateFormat
    {
        MMddyyyy,
        ddMMyyyy
    }
}
