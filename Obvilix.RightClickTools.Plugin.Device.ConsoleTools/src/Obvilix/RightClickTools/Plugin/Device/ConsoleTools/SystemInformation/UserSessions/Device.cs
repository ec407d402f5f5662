/*
 * Holds one session on a computer. The computer name is shown under the heading Name, with session
 * state, client, logon, idle and disconnect durations and station name as further columns.
 * SessionId, Server, CurrentTime, IP, ResourceID, Parameters and Domain have no column. The
 * durations are nullable TimeSpans, so a missing value is stored as null rather than zero.
 */
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions;
using System;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation.UserSessions
{
    public class Device : ExpandableBase, IConfigMgrObject
    {
        [ColumnDisplay(DisplayName = "Name")]
        public String ComputerName { get; set; }

        [ColumnDisplay(DisplayName = "Status")]
        public SessionState ConnectionState { get; set; }

        public String IP { get; set; }

        public uint? ResourceID { get; set; }

        public System.Collections.Generic.IDictionary<String, object> Parameters { get; set; }

        public String Domain { get; set; }

        /// <summary>
        /// Integer session number with no column. Like any Int32, it stays 0 until it is set.
        /// </summary>
        public Int32 SessionId { get; set; }
        [ColumnDisplay(DisplayName = "Connected From")]
        public String Client { get; set; }

        public String Server { get; set; }

        [ColumnDisplay(DisplayName = "Logged On")]
        public TimeSpan? LogonDuration { get; set; }

        [ColumnDisplay(DisplayName = "Idle")]
        public TimeSpan? IdleDuration { get; set; }

        [ColumnDisplay(DisplayName = "Disconnected")]
        public TimeSpan? DisconnectDuration { get; set; }

        public DateTime? CurrentTime { get; set; }

        [ColumnDisplay(DisplayName = "Session Name")]
        public String WinStationName { get; set; }

        public Device(IExpandableView parentView) : base(parentView) { }
    }
}
