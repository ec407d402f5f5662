namespace Obvilix.Core.Plugins.Administration.Abstractions
{
    // Enums of the administration DTOs. Nothing in the suite names a member of them (the management server, which
    // fills them, is not part of it), so they hold only the members the DTOs' own comments name.

    /// <summary>Kind of a <see cref="ScopeFilterDto"/>.</summary>
    public enum ScopeFilterType
    {
    }

    /// <summary>
    /// A role filter marks the top level of availability, based on the role; an execution filter is more detailed,
    /// one for each granular action permission (see <see cref="ScopeFilterDto.ScopeFilterPurpose"/>).
    /// </summary>
    public enum ScopeFilterPurpose
    {
        Role,
        Execution
    }

    /// <summary>Kind of a <see cref="RouteDto"/>.</summary>
    public enum RouteType
    {
    }

    /// <summary>Kind of the proxy of an <see cref="ObvilixProxyJobDto"/>.</summary>
    public enum ProxyType
    {
    }

    /// <summary>Kind of a <see cref="RootView"/>.</summary>
    public enum RootViewType
    {
    }

    /// <summary>Severity of a <see cref="ConfigurationIssue"/>.</summary>
    public enum IssueSeverity
    {
    }

    /// <summary>Visibility of a <see cref="ConfigurationIssue"/>.</summary>
    public enum IssueVisibility
    {
    }

    /// <summary>
    /// Data points of a trend snapshot (<see cref="TrendSnapshotCore"/>); the model moved to the Right Click Tools
    /// product (Obvilix.RightClickTools.Dto.TrendDataPointType), which keeps the same members.
    /// </summary>
    public enum TrendDataPointType
    {
        NumberCompliant,
        NumberNonCompliant,
        NumberTotal
    }
}
