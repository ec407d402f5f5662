/*
 * Holds the input-parameter names that plugin actions take their arguments under. Each string
 * equals the text given to an InputParameter attribute in the plugin interface, such as
 * "FullUpdate" or "CacheIDs", so a name changed here must also be changed there.
 */
namespace Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;

public static class Parameters
{
    public const string FullUpdate = "FullUpdate";
    public const string CacheSize = "CacheSize";
    public const string ContentIDs = "ContentIDs";
    public const string CacheIDs = "CacheIDs";
    public const string BoundaryIDs = "BoundaryIDs";

    public const string DeploymentID = "DeploymentID";
    public const string SoftwareUpdateIDs = "SoftwareUpdateIDs";
    public const string PackageID = "PackageID";
    public const string ProgramID = "ProgramID";
    public const string ConfigurationBaselineName = "ConfigurationBaselineName";
    public const string ConfigurationBaselineVersion = "ConfigurationBaselineVersion";
    /// <summary>
    /// This is the only name that contains a space; it must stay exactly "Software Type" to match
    /// the attribute on the softwareType parameter.
    /// </summary>
    public const string SoftwareType = "Software Type";
    public const string ApplicationID = "ApplicationID";
    public const string BodySignature = "BodySignature";
    public const string PolicyAssignmentsDocument = "PolicyAssignmentsDocument";
    public const string Title = "Title";
    public const string Message = "Message";
}
