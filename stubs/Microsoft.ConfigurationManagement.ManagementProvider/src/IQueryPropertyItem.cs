// Stand-in for the ConfigMgr console SDK (Microsoft.ConfigurationManagement.ManagementProvider): one property
// value of a result object. Written from its callers in Obvilix.Core.ConsoleExtension; only the members they use.
namespace Microsoft.ConfigurationManagement.ManagementProvider
{
    public interface IQueryPropertyItem
    {
        /// <summary>The value as read.</summary>
        object ObjectValue { get; }

        /// <summary>The value as text.</summary>
        string StringValue { get; }
    }
}
