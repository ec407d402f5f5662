/*
 * Holds one unsigned operation identifier and has no other state or behavior.
 */
namespace Obvilix.Core.Plugins.ConfigMgrServer.Abstractions
{
    public class ClientOperationResult
    {
        public uint OperationID { get; set; }
    }
}
