/*
 * Declares an empty data contract named SMS_CIAssignmentBaseClass that only implements
 * IObvilixPluginResult.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract(Name = "SMS_CIAssignmentBaseClass")]
    public class SMS_CIAssignmentBaseClass : IObvilixPluginResult
    {
    }
}
