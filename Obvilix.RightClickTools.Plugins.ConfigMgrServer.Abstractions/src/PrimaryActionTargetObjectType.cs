using System;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Defines the Primary Action Target Object Types
    /// </summary>
    public enum PrimaryActionTargetObjectType
    {
        /// <summary>
        /// If a threat is the primary action target object
        /// </summary>
        Threat = 1,
        /// <summary>
        /// If a requested client policy update is the primary action target object
        /// </summary>
        RequestPolicyNow = 8
    }
}
