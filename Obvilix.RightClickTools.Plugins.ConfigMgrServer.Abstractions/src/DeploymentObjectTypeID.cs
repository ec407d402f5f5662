/*
 * Maps the two deployment object classes to the IDs 200 and 201.
 */
namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    public enum DeploymentObjectTypeID
    {
        SMS_CIAssignment = 200,
        SMS_Advertisement = 201
    }
}
