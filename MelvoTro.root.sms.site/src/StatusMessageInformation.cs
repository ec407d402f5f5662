using System;
using System.Collections.Generic;

namespace MelvoTro.root.sms.site
{
    public partial class StatusMessageInformation
    {
        /// <summary>
        /// A common string detailing the status message
        /// </summary>
        public string MessageString { get; set; }
        /// <summary>
        /// The severity level of this status message
        /// </summary>
        public string Severity { get; set; }

        /// <summary>
        /// The unique identifier for this status message
        /// </summary>
        public uint MessageID { get; set; }

        static Dictionary<uint, Tuple<string,string>> CliMsgs;
        static Dictionary<uint, Tuple<string,string>> SrvMsgs;
        static Dictionary<uint, Tuple<string,string>> ProvMsgs;

        /// <summary>
        /// Get the common string for a status messageID. Replaces values in quotes. e.g. SMS_COMPONENT_STATUS \'%1\' has filled with percentage
        /// </summary>
        /// <param name="messageID">The status MessageID to retrieve</param>
        /// <param name="type">The status message type</param>
        /// <param name="args">Replacement values in the order the come</param>
        /// <returns>An object with the common string and severity</returns>
        public static StatusMessageInformation GetStatusMessage(uint messageID, MessageType type, params string[] args) {
            var retValue = new StatusMessageInformation();
            retValue.MessageID = messageID;
            Tuple<string, string> messageInfo = new Tuple<string, string>("", "");
            switch (type) {
                case MessageType.Client:
                    messageInfo = CliMsgs[messageID];
                    break;
                case MessageType.Server:
                    messageInfo = SrvMsgs[messageID];
                    break;
                case MessageType.Provider:
                    messageInfo = ProvMsgs[messageID];
                    break;
            }

            retValue.MessageString = messageInfo.Item1;
            for (int i = args.Length; i > 0; i--) {
                retValue.MessageString = retValue.MessageString.Replace("%" + i.ToString(), args[i - 1]);
            }
            retValue.Severity = messageInfo.Item2;
            
            return retValue;
        }
    }
}
