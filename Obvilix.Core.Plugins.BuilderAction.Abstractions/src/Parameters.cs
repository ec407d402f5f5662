/*
 * String constants used as input parameter names, so the InputParameter labels in the plugin
 * interface share fixed spellings.
 */
using System;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions
{
  public static class Parameters
  {
    public const string Graph = "Graph";
    public const string ActionGuid = "ActionGuid";
    public const string Category = "Category";
    public const string BuilderAction = "BuilderAction";
    public const string Seconds = "Seconds";
    public const string StringList = "StringList";
    public const string Type = "Type";
    public const string ConnectionId = "ConnectionId";
    public const string RequesterJobId = "RequesterJobId";
  }
}
