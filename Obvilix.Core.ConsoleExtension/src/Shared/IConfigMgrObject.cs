using System.Collections.Generic;

namespace Obvilix.Core.ConsoleExtension.Shared
{
    /// <summary>
    /// A row (device, user...) that a console tool can be run on: its ResourceID and the parameters handed
    /// to the tool.
    /// </summary>
    public interface IConfigMgrObject
    {
        /// <summary>
        /// The ConfigMgr ResourceID, if known.
        /// </summary>
        uint? ResourceID { get; }

        /// <summary>
        /// The parameters passed to a tool run on this object.
        /// </summary>
        IDictionary<string, object> Parameters { get; }
    }
}
