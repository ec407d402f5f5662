/*
 * Plugin contract for directory queries. Each method's attribute names its action from Actions,
 * the scope it accepts, and flags such as hiding from the builder, audit level or license type.
 * Most actions come in pairs: a full one returning a rich record and a Core one returning the slim
 * record. Streaming queries return an IAsyncEnumerable and also receive an IGenericCallback of the
 * same element type, which has no InputParameter attribute. Single lookups return a Task of one
 * record.
 */
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.Core.Plugins.ActiveDirectory.Abstractions
{
    /// <summary>
    /// Registers the interface under the plugin name ActiveDirectory. The four domain-scoped
    /// listings that follow take an optional sub-OU, empty by default and bound as ADPath. Of
    /// these, only the two container queries add Recurse, default true, and
    /// IncludeAdvancedFeatures, default false.
    /// </summary>
    [Plugin("ActiveDirectory")]
    public interface IActiveDirectoryPlugin : IObvilixServerPluginInterface
    {
        // Get AD Groups
        [Action(Name = Actions.GetADGroupsCore, HideFromBuilderAction = true, ValidScopes = ScopeClass.Domain, AuditLevel = AuditLevel.None)]
        System.Collections.Generic.IAsyncEnumerable<ADGroupCore> GetADGroupsCore([InputParameter("Domain")] string domain, IGenericCallback<ADGroupCore> callback, [InputParameter(CoreParameters.ADPath)] string subOu = "");

        // Get AD Users
        [UserProvider(Name = Actions.GetADUsersCore, ValidScopes = ScopeClass.Domain, HideFromBuilderAction = true, AuditLevel = AuditLevel.None)]
        System.Collections.Generic.IAsyncEnumerable<ADUserCore> GetADUsersCore([InputParameter("Domain")] string domain, IGenericCallback<ADUserCore> callback, [InputParameter(CoreParameters.ADPath)] string subOu = "");

        // Get AD Container
        [Action(Name = Actions.GetADContainers, ValidScopes = ScopeClass.Domain)]
        System.Collections.Generic.IAsyncEnumerable<ADContainer> GetADContainers([InputParameter("Domain")] string domain, IGenericCallback<ADContainer> callback, [InputParameter(CoreParameters.ADPath)] string subOu = "", [InputParameter(CoreParameters.Recurse)] bool recurse = true, [InputParameter(CoreParameters.IncludeAdvancedFeatures)] bool includeAdvancedFeatures = false);

        // Get AD Containers
        [Action(Name = Actions.GetADContainersCore, ValidScopes = ScopeClass.Domain, HideFromBuilderAction = true, AuditLevel = AuditLevel.None)]
        System.Collections.Generic.IAsyncEnumerable<ADContainerCore> GetADContainersCore([InputParameter("Domain")] string domain, IGenericCallback<ADContainerCore> callback, [InputParameter(CoreParameters.ADPath)] string subOu = "", [InputParameter(CoreParameters.Recurse)] bool recurse = true, [InputParameter(CoreParameters.IncludeAdvancedFeatures)] bool includeAdvancedFeatures = false);

        /// <summary>
        /// Streams full user records. It takes a Group input besides the domain and is scoped to
        /// groups, not domains.
        /// </summary>
        [UserProvider(Name=Actions.GetADUsersInGroup, ValidScopes = ScopeClass.Group)]
        System.Collections.Generic.IAsyncEnumerable<ADUser> GetADUsersInGroup([InputParameter("Domain")] string domain, [InputParameter(CoreParameters.Group)] string group, IGenericCallback<ADUser> callback);

        /// <summary>
        /// Same inputs as the full version, but it yields slim ADUserCore records and is hidden
        /// from the builder.
        /// </summary>
        [UserProvider(Name = Actions.GetADUsersInGroupCore, ValidScopes = ScopeClass.Group, HideFromBuilderAction = true)]
        System.Collections.Generic.IAsyncEnumerable<ADUserCore> GetADUsersInGroupCore([InputParameter("Domain")] string domain, [InputParameter(CoreParameters.Group)] string group, IGenericCallback<ADUserCore> callback);

        /// <summary>
        /// Marked as a device provider rather than a user provider; it streams full ADComputer
        /// records.
        /// </summary>
        [DeviceProvider(Name = Actions.GetADComputersInGroup, ValidScopes = ScopeClass.Group)]
        System.Collections.Generic.IAsyncEnumerable<ADComputer> GetADComputersInGroup([InputParameter("Domain")] string domain, [InputParameter(CoreParameters.Group)] string group, IGenericCallback<ADComputer> callback);

        /// <summary>
        /// Core form of the computers-in-group query, hidden from the builder.
        /// </summary>
        [DeviceProvider(Name = Actions.GetADComputersInGroupCore, HideFromBuilderAction = true, ValidScopes = ScopeClass.Group)]
        System.Collections.Generic.IAsyncEnumerable<ADComputerCore> GetADComputersInGroupCore([InputParameter("Domain")] string domain, [InputParameter(CoreParameters.Group)] string group, IGenericCallback<ADComputerCore> callback);

        /// <summary>
        /// Uses a plain Action attribute, not a user or device provider, and yields full ADGroup
        /// records.
        /// </summary>
        [Action(Name = Actions.GetADGroupsInGroup, ValidScopes = ScopeClass.Group)]
        System.Collections.Generic.IAsyncEnumerable<ADGroup> GetADGroupsInGroup([InputParameter("Domain")] string domain, [InputParameter(CoreParameters.Group)] string group, IGenericCallback<ADGroup> callback);

        /// <summary>
        /// Slim ADGroupCore form with the same domain and group inputs, hidden from the builder.
        /// </summary>
        [Action(Name = Actions.GetADGroupsInGroupCore, HideFromBuilderAction = true, ValidScopes = ScopeClass.Group)]
        System.Collections.Generic.IAsyncEnumerable<ADGroupCore> GetADGroupsInGroupCore([InputParameter("Domain")] string domain, [InputParameter(CoreParameters.Group)] string group, IGenericCallback<ADGroupCore> callback);

        /// <summary>
        /// Declared with group scope and a Standard license type. Its only bound input is the
        /// domain, and it streams links that pair a group's distinguished name with a member's
        /// GUID.
        /// </summary>
        [Action(LicenseType.Standard, Name = Actions.GetADGroupsAndMembers, HideFromBuilderAction = true, ValidScopes = ScopeClass.Group, AuditLevel = AuditLevel.None)]
        System.Collections.Generic.IAsyncEnumerable<ADGroupMemberCore> GetADGroupsAndMembers([InputParameter("Domain")] string domain, IGenericCallback<ADGroupMemberCore> callback);

        /// <summary>
        /// Returns a bare Task, so it yields no value, only completion. It takes a ProxyCertificate
        /// string besides the domain, is flagged as the service connection test and has an
        /// undefined license type.
        /// </summary>
        [Action(LicenseType.Undefined, Name = Actions.TestActiveDirectoryServiceConnection, HideFromBuilderAction = true, ServiceConnectionTest = true)]
        Task TestActiveDirectoryServiceConnection([InputParameter("Domain")] string domain, [InputParameter("ProxyCertificate")] string proxyCertificate);

        /// <summary>
        /// Single lookup returning one full container record for a distinguished name.
        /// </summary>
        [Action(Name = Actions.GetAdContainerByDistinguishedName, ValidScopes = ScopeClass.Domain)]
        Task<ADContainer> GetAdContainerByDistinguishedName([InputParameter("Domain")] string domain, [InputParameter(CoreParameters.DistinguishedName)] string distinguishedName);

        /// <summary>
        /// Core form of the distinguished-name container lookup, hidden from the builder.
        /// </summary>
        [Action(Name = Actions.GetAdContainerByDistinguishedNameCore, HideFromBuilderAction = true, ValidScopes = ScopeClass.Domain)]
        Task<ADContainerCore> GetAdContainerByDistinguishedNameCore([InputParameter("Domain")] string domain, [InputParameter(CoreParameters.DistinguishedName)] string distinguishedName);

        /// <summary>
        /// Looks up a slim container by object GUID. Unlike the distinguished-name Core lookup, it
        /// does not set HideFromBuilderAction.
        /// </summary>
        [Action(Name = Actions.GetAdContainerByObjectGuidCore, ValidScopes = ScopeClass.Domain)]
        Task<ADContainerCore> GetAdContainerByObjectGuidCore([InputParameter("Domain")] string domain, [InputParameter(CoreParameters.ObjectGuid)] Guid objectGuid);

        /// <summary>
        /// Full group lookup by distinguished name, returning one ADGroup.
        /// </summary>
        [Action(Name = Actions.GetAdGroupByDistinguishedName, ValidScopes = ScopeClass.Domain)]
        Task<ADGroup> GetAdGroupByDistinguishedName([InputParameter("Domain")] string domain, [InputParameter(CoreParameters.DistinguishedName)] string distinguishedName);

        /// <summary>
        /// Hidden Core form returning the slim group record.
        /// </summary>
        [Action(Name = Actions.GetAdGroupByDistinguishedNameCore, HideFromBuilderAction = true, ValidScopes = ScopeClass.Domain)]
        Task<ADGroupCore> GetAdGroupByDistinguishedNameCore([InputParameter("Domain")] string domain, [InputParameter(CoreParameters.DistinguishedName)] string distinguishedName);

        /// <summary>
        /// Slim group lookup keyed by an object GUID that is passed as a Guid that is not nullable.
        /// </summary>
        [Action(Name = Actions.GetAdGroupByObjectGuidCore, ValidScopes = ScopeClass.Domain)]
        Task<ADGroupCore> GetAdGroupByObjectGuidCore([InputParameter("Domain")] string domain, [InputParameter(CoreParameters.ObjectGuid)] Guid objectGuid);

        /// <summary>
        /// Domain-wide slim computer listing with the optional ADPath sub-OU. It sets an undefined
        /// license type and audit level None.
        /// </summary>
        [DeviceProvider(LicenseType.Undefined, Name = Actions.GetADComputersCore, HideFromBuilderAction = true, ValidScopes = ScopeClass.Domain, AuditLevel = AuditLevel.None)]
        System.Collections.Generic.IAsyncEnumerable<ADComputerCore> GetADComputersCore([InputParameter("Domain")] string domain, IGenericCallback<ADComputerCore> callback, [InputParameter(CoreParameters.ADPath)] string subOu = "");
    }
}
