/*
 * Declares an asynchronous factory that opens a database connection for an SMS provider and site
 * code.
 */
using Obvilix.Core.Plugins.Base.Services.ServiceConnections;
using System.Data;
using System.Threading.Tasks;

namespace Obvilix.EndpointInsights.Plugins.ConfigMgrServer.Abstractions
{
    public interface IConfigMgrDbConnectionFactoryEi
    {
        Task<IDbConnection> Create(string smsProvider, string siteCode, IServiceConnectionProvider serviceConnectionProvider);
    }
}
