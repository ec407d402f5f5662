/*
 * Builds a status message by looking up a text template and severity for an ID in one of three
 * static tables chosen by message type, then filling the template's numbered %n placeholders from
 * the arguments. The tables must be populated before GetStatusMessage is called.
 */
using System.Collections.Generic;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer
{
    public partial class StatusMessageInformation
    {
        public string MessageString { get; set; }
        public string Severity { get; set; }

        public uint MessageID { get; set; }

        private static Dictionary<uint, System.Tuple<string, string>> CliMsgs;
        private static Dictionary<uint, System.Tuple<string, string>> SrvMsgs;
        private static Dictionary<uint, System.Tuple<string, string>> ProvMsgs;

        public static StatusMessageInformation GetStatusMessage(uint messageID, MessageType type, params string[] args)
        {
            StatusMessageInformation result = new StatusMessageInformation();
            result.MessageID = messageID;
            // If the type matches no case below, this empty pair is kept, so both the message and
            // the severity come back empty.
            System.Tuple<string, string> msginfo = new System.Tuple<string, string>("", "");
            switch (type)
            {
                case MessageType.Client:
                    // The dictionary indexer throws KeyNotFoundException for an unknown ID.
                    msginfo = CliMsgs[messageID];
                    break;
                case MessageType.Server:
                    msginfo = SrvMsgs[messageID];
                    break;
                case MessageType.Provider:
                    msginfo = ProvMsgs[messageID];
                    break;
            }
            result.MessageString = msginfo.Item1;
            //This is in reverse to make single update completion percentages work (%v)
            for (int i = args.Length; i > 0; i--)
                result.MessageString = result.MessageString.Replace("%" + i.ToString(), args[i - 1]);
            result.Severity = msginfo.Item2;
            return result;
        }
    }
}
