/*
 * Combinable storage locations. The values are powers of two, so AD | MBAM is 5 and None is 0.
 */
using System;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.BitLockerScan
{
    [Flags]
    public enum BitLockerLocations
    {
        None = 0,
        AD = 1,
        CM = 2,
        MBAM = 4,
        MEID = 8,
    }
}
