using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Common.Entry;
using Obvilix.Core.ConsoleExtension.Services.Builder;
using Obvilix.Core.Plugins.Base;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Services.Actions;
using Obvilix.Core.Plugins.BuilderAction.Abstractions;
using CommunityToolkit.Diagnostics;
using System.Xml;

namespace Obvilix.Core.ConsoleExtension.Data
{
    /// <summary>
    /// Applies database migrations for the context.
    /// </summary>
    [ExcludeFromCodeCoverage]
    internal class BuilderActionDbMigrator : IDbMigrator
    {
        private readonly IServiceScopeFactory _scopeFactory;
        private readonly ILogger<BuilderActionDbMigrator> _logger;

        /// <summary>
        /// Initializes a new instance of the <see cref="BuilderActionDbMigrator"/> class.
        /// </summary>
        /// <param name="scopeFactory">The factory to create service scopes.</param>
        /// <param name="logger">A logger.</param>
        public BuilderActionDbMigrator(IServiceScopeFactory scopeFactory, ILogger<BuilderActionDbMigrator> logger)
        {
            this._scopeFactory = scopeFactory;
            this._logger = logger;
        }

        /// <inheritdoc />
        public async Task ApplyMigrations()
        {
            using IDisposable? logScope = this._logger.BeginScope(nameof(this.ApplyMigrations));

            try
            {
                // Create a service scope that will be used for the lifecycle duration of the context.
                using IServiceScope serviceScope = this._scopeFactory.CreateScope();
                using BuilderActionContext context = serviceScope.ServiceProvider.GetService<BuilderActionContext>()!;

                IEnumerable<string> migrations = context.Database.GetPendingMigrations();
                if (!migrations.Any())
                {
                    this._logger.LogDebug("No database migration are pending.");
                    return;
                }

                this._logger.LogInformation("Applying pending database migrations.");
                await context.Database.MigrateAsync();

                if (context.BuilderActions.Count() == 0)
                {
                    string dbName = "ManagementDB.sqlite";
                    string oldPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData).ToString(), "ObvilixRCT", dbName);

                    //If the network path is not unc, add the prefix.
                    if (oldPath.StartsWith(@"\\") && !oldPath.StartsWith(@"\\\\"))
                    {
                        oldPath = @"\\" + oldPath;
                    }

                    if (File.Exists(oldPath))
                    {
                        this._logger.LogInformation("Importing Builder Actions from the v4 database.");

                        string version = "<V4_DATABASE_PASSWORD>";
                        string connection = $"Data Source={oldPath};Version=3;Password={version};Journal Mode=Truncate";

                        using SQLiteConnection m_dbConnection = new SQLiteConnection(connection);
                        byte[] passwordBytes = Encoding.ASCII.GetBytes(version);
                        m_dbConnection.SetPassword(passwordBytes);

                        m_dbConnection.Open();

                        string sql = "SELECT * FROM KeyValueStore WHERE PluginName = @plugin AND Key1 = @key";
                        using SQLiteCommand cmd = new SQLiteCommand(sql, m_dbConnection);
                        cmd.Parameters.AddWithValue("@plugin", "BuilderAction");
                        cmd.Parameters.AddWithValue("@key", "Actions");
                        using var reader = cmd.ExecuteReader();
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                var xml = new XmlDocument();
                                xml.LoadXml(reader.GetString(2));

                                XmlNamespaceManager nsmgr = new XmlNamespaceManager(xml.NameTable);
                                nsmgr.AddNamespace("BuilderAction", "http://schemas.datacontract.org/2004/07/Obvilix.RCT.Server.Plugins.BuilderAction.Abstractions");

                                var builderActions = xml.GetElementsByTagName("BuilderAction");

                                foreach (XmlNode item in builderActions)
                                {
                                    Enum.TryParse<BuilderActionType>(item.SelectSingleNode(".//BuilderAction:Type", nsmgr)?.InnerText, out BuilderActionType builderActionType);

                                    var builderActionModel = new BuilderActionModel { ActionID = new Guid(item.SelectSingleNode(".//BuilderAction:UniqueID", nsmgr)?.InnerText), BuilderActionType = builderActionType, Category = item.SelectSingleNode(".//BuilderAction:Category", nsmgr)?.InnerText, Name = item.SelectSingleNode(".//BuilderAction:Name", nsmgr)?.InnerText, SerializedAction = item.OuterXml };
                                    try
                                    {
                                        if (!string.IsNullOrWhiteSpace(builderActionModel.SerializedAction))
                                        {
                                            this._logger.LogInformation("Updating Builder action: {ActionName}.", builderActionModel.Name);

                                            var actionService = serviceScope.ServiceProvider.GetRequiredService<IObvilixActionService>();

                                            if (this.BuiderTryDeserializeLatest(builderActionModel.SerializedAction, out BuilderAction? _))
                                            {
                                                context.BuilderActions.Add(builderActionModel);
                                            }
                                            else if (this.BuilderTryConvertV4(builderActionModel, actionService, serviceScope.ServiceProvider))
                                            {
                                                context.BuilderActions.Add(builderActionModel);
                                            }
                                            else
                                            {
                                                this._logger.LogError("Failed to deserialize the Builder Action {ActionName}({ActionID})", builderActionModel.Name, builderActionModel.ActionID);
                                            }

                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        this._logger.LogError(e, "Error while updating Builder actions.");
                                    }
                                    await context.SaveChangesAsync();
                                }

                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                this._logger.LogError(e, "Error while applying migrations.");
            }
        }

        /// <summary>
        /// Determines if we can deserialize a serialized builder action.
        /// </summary>
        /// <param name="xml">Xml to deserialize.</param>
        /// <param name="builderAction">Inflated builder action.</param>
        /// <returns>Whether the deserialization succeeded.</returns>
        private bool BuiderTryDeserializeLatest(string xml, out BuilderAction? builderAction)
        {
            using IDisposable? logScope = this._logger.BeginScope(nameof(this.BuiderTryDeserializeLatest));

            Guard.IsNotNullOrWhiteSpace(xml, nameof(xml));

            try
            {
                builderAction = BuilderAction.Deserialize(xml!);
                return true;
            }
            catch (Exception e)
            {
                this._logger.LogDebug(e, "Failed to deserialize the Builder action.");
            }

            builderAction = null;
            return false;
        }

        /// <summary>
        /// Converts Builder action from v4 and deserializes it.
        /// </summary>
        /// <param name="builderActionModel">Builder model.</param>
        /// <param name="obvilixActionService">The action service.</param>
        /// <returns>Whether the conversion succeeded.</returns>
        [ExcludeFromCodeCoverage]
        private bool BuilderTryConvertV4(BuilderActionModel builderActionModel, IObvilixActionService obvilixActionService, IServiceProvider services)
        {
            using IDisposable? logScope = this._logger.BeginScope(nameof(this.BuilderTryConvertV4));

            Guard.IsNotNull(builderActionModel, nameof(builderActionModel));
            Guard.IsNotNull(obvilixActionService, nameof(obvilixActionService));

            try
            {
                // Do a best effort to fix namespace renames.
                StringBuilder xmlResult = new StringBuilder(builderActionModel.SerializedAction);

                xmlResult.Replace(@"http://schemas.datacontract.org/2004/07/Obvilix.RCT.Server.Plugins.BuilderAction.Abstractions"
                    , @"http://schemas.datacontract.org/2004/07/Obvilix.Core.Plugins.BuilderAction.Abstractions");
                xmlResult.Replace(@"http://schemas.datacontract.org/2004/07/Obvilix.RCT.Server.Plugins.Abstractions"
                    , @"http://schemas.datacontract.org/2004/07/Obvilix.Core.Plugins.Base.Abstractions");
                xmlResult.Replace(@"http://schemas.datacontract.org/2004/07/Obvilix.RCT.Server.Plugins.BuilderAction.Abstractions.BuilderGraph"
                    , @"http://schemas.datacontract.org/2004/07/Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph");
                xmlResult.Replace(@"http://schemas.datacontract.org/2004/07/Obvilix.RCT.Server.Plugins.BuilderAction.DataStructures.BuilderGraph"
                    , @"http://schemas.datacontract.org/2004/07/Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph");
                xmlResult.Replace(@"KO_PhA6sK"
                    , @"Aue4CSkn");
                xmlResult.Replace(@"uhsDMheE"
                    , @"8IhQhejP");

                var xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(xmlResult.ToString());

                using var nodes = xmlDoc.GetElementsByTagName("c:SanitizedType");
                var serializer = new DataContractSerializer(typeof(SanitizedType));
                foreach (XmlElement item in nodes)
                {
                    using (var nodeReader = new XmlNodeReader(item))
                    {
                        var inputNode = (SanitizedType)serializer.ReadObject(nodeReader, false)!;

                        if (inputNode.ToType() == null)
                        {
                            // We need to update the value.
                            var pluginName = item.ParentNode!["b:Plugin"]?.InnerText;
                            var actionName = item.ParentNode!["b:Action"]?.InnerText;
                            var name = item.ParentNode!["c:Name"]?.InnerText;

                            if (string.IsNullOrWhiteSpace(pluginName))
                            {
                                // Try again in the next ancestor.
                                actionName = item.ParentNode!.ParentNode!.ParentNode!["a:Action"]?.InnerText;
                                pluginName = item.ParentNode!.ParentNode!.ParentNode!["a:Plugin"]?.InnerText;

                                if (string.IsNullOrWhiteSpace(pluginName))
                                {
                                    this._logger.LogError("Failed to convert Builder action '{BuilderActionName}'. Failed to find a plugin and action name.", builderActionModel.Name);

                                    return false;
                                }
                            }

                            IObvilixServerAction? actionData;

                            try
                            {
                                actionData = FindAction(services, pluginName, actionName);
                            }
                            catch (Exception e)
                            {
                                this._logger.LogError(e, "Failed to convert Builder action '{BuilderActionName}'. Could not find the '{PluginName}' plugin's '{ActionName}' action.", builderActionModel.Name, pluginName, actionName);

                                return false;
                            }

                            if (actionData == null)
                            {
                                this._logger.LogError("Failed to convert Builder action '{BuilderActionName}'. Could not find the '{PluginName}' plugin's '{ActionName}' action.", builderActionModel.Name, pluginName, actionName);

                                return false;
                            }

                            // Get the new data.
                            if (actionData!.OutputParameters.TryGetValue(name!, out SanitizedType? sanitizedType))
                            {
                                item["d:Data"]!.InnerText = sanitizedType.Data;
                            }
                            else
                            {
                                this._logger.LogError("Failed to convert Builder action '{BuilderActionName}'. The output parameter type '{ParameterType}' for the '{PluginName}' plugin's '{ActionName}' action was not found.", builderActionModel.Name, name, pluginName, actionName);

                                return false;
                            }
                        }
                    }
                }

                // reserialize it.
                bool success = this.BuiderTryDeserializeLatest(xmlDoc.OuterXml, out BuilderAction? builder);

                if (success)
                {
                    // Set the builder version to the current one so that it counts as an update
                    builder!.BuilderVersion = Assembly.GetExecutingAssembly().GetName().Version;

                    builderActionModel.SerializedAction = builder!.Serialize();

                    // Redo the category.
                    var deviceBuilderActionCategories = new List<string>()
                    {
                        "3fd01cd1-9e01-461e-92cd-94866b8d1f39"
                        ,"ed9dee86-eadd-4ac8-82a1-7234a4646e62"
                        ,"0770186d-ea57-4276-a46b-7344ae081b58"
                        ,"64db983c-10bc-4b47-8f2d-cfff48f34faf"
                        ,"2b646eff-442b-410e-adf3-d4ec699e0ab4"
                        ,"cbe3631f-901e-49ea-b3c2-4e32996720cd"
                        ,"fb04b7a5-bc4c-4468-8eb8-937d8eb90efb"
                        ,"9b73a906-6908-4316-b61e-cbab300c9791"
                        ,"3785759b-db2c-414e-a540-e879497c6f97"
                        ,"a92615d6-9df3-49ba-a8c9-6ecb0e8b956b"
                        ,"172d85e7-bb7a-4479-a6a2-768f175b75cb"
                        ,"4f89279a-6f64-467a-8e04-f35cda1f50a4"
                        ,"8d4785b2-b055-43e2-afb1-a9347c95d971"
                        ,"93218e21-485a-4e2b-9f23-77c76145e214"
                        ,"20313308-298b-4c29-9830-292c57dc83d3"
                        ,"21581552-82c3-42f7-b0bd-c48f04f2d148"
                        ,"d1621955-48ad-4bba-9c85-95f74c0c6538"
                        ,"f4739863-3c18-42c0-84cc-f214fe1be509"
                        ,"9a0e2197-51a4-439d-99ea-67edc451a51e"
                        ,"adab1364-cf7d-4b07-8863-e9252e506e62"
                        ,"0eb25366-3f67-4c5f-8246-76223bdfcd89"
                        ,"8c0ae624-8d87-4eaa-bc2b-5e2e04be925e"
                        ,"1edea6be-03eb-410c-be3a-0dcde81d92dd"
                        ,"14f64c21-2b83-4949-9751-1453676f52e9"
                        ,"2853886b-cce5-4ed4-af43-df69efb2e7d8"
                        ,"bb1a22d4-816f-438c-b6e7-51cbc210112f"
                        ,"5360fd7a-a1c4-428f-91c9-89a4c5565ce1"
                        ,"aa1cf6ab-d613-466d-a6f5-63c55370ee0a"
                        ,"eaf4069d-1bf5-4a5e-ba8c-64c79a825d4b"
                    };
                    var userBuilderActionCategories = new List<string>()
                    {
                        "baaa6910-892f-4d20-9082-b392e5a28a53"
                        ,"a2560e1f-dd80-4280-8e8e-cbd9c6794ba7"
                        ,"34446c89-5a0d-4287-88e5-9c87d832a946"
                        ,"9270f88a-b739-4e3a-9fea-5a2af31154b2"
                    };

                    if (deviceBuilderActionCategories.Contains(builderActionModel.Category))
                    {
                        builderActionModel.Category = "Device";
                    }
                    else if (userBuilderActionCategories.Contains(builderActionModel.Category))
                    {
                        builderActionModel.Category = "User";
                    }
                }

                return success;
            }
            catch (Exception e)
            {
                this._logger.LogError(e, "Failed to update Builder action: {ActionName}", builderActionModel.Name);
            }

            builderActionModel = null;
            return false;
        }
    
        /// <summary>
        /// The plug-in's server action (names matched ignoring case), as the action engine finds it;
        /// IObvilixActionService (Obvilix.Core.Plugins.Base) lists actions but hands out no IObvilixServerAction.
        /// </summary>
        private static IObvilixServerAction? FindAction(IServiceProvider services, string pluginName, string actionName)
        {
            foreach (var plugin in services.GetServices<IObvilixServerPlugin>().Where(p => string.Equals(p.Name, pluginName, StringComparison.OrdinalIgnoreCase)))
            {
                var name = plugin.GetActions().Select(a => a.Name).FirstOrDefault(n => string.Equals(n, actionName, StringComparison.OrdinalIgnoreCase));
                if (name is not null)
                    return plugin.GetAction(name);
            }

            return null;
        }
}
}
