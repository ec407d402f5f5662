/*
 * Enum of filter kinds numbered 0 to 8 in declaration order; the Obsolete attribute makes each use
 * raise a compiler warning.
 */
using System;

namespace Obvilix.Core.Plugins.Administration.Abstractions
{
    [Obsolete("Model moved to Product RightClickTools")]
    public enum ClientSideFilterType
    {
        Updates,
        LimitToDeployedUpdates,
        Critical,
        Definition,
        Other,
        Security,
        UpdateRollups,


        UpdatesOlderThanDayCount,

        SoftwareUpdateGroup,
    }
}
