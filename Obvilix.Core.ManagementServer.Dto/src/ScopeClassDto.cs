/*
 * Combinable flags of scope object classes; for example, Device | User equals 6.
 */
using System;

namespace Obvilix.Core.ManagementServer.Dto
{
    [Flags]
    public enum ScopeClassDto
    {
        Other = 1,
        Device = 2,
        User = 4,
        Group = 8,
        OU = 16
    }
}
