/*
 * Obsolete data contract describing a command for a plugin. It holds the plugin name, view type,
 * command string, a legacy parameter dictionary and target list, a list of parameter dictionaries,
 * and a danger flag with its prompt text. Most constructors chain through the parameterless one,
 * which gives non-null collections. The copy constructor duplicates the lists one level deep.
 * Serialize and Deserialize convert the object to and from data contract XML text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text;

namespace Obvilix.Core.DataStructures
{
    [Obsolete("Removed in 4.0.", true)]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Data_Display_Classes")]
    public class PluginAction
    {
        /// <summary>
        /// Parameters and ActionTargets have no initializers, so both are null here and always get
        /// new collections; ParameterObjectList comes from its own initializer.
        /// </summary>
        public PluginAction()
        {
            if (Parameters == null)
                Parameters = new Dictionary<string, string>();

            if (ActionTargets == null)
                ActionTargets = new List<string>();

            ParameterList = new List<IDictionary<string, string>>();
        }

        public PluginAction(string PluginCommand) : this()
        {
            this.PluginCommand = PluginCommand;
        }

        /// <summary>
        /// Chains through the three-argument constructor, then stores the caller's dictionary
        /// itself, not a copy; a null argument leaves Parameters null.
        /// </summary>
        public PluginAction(string pluginName, ViewItem.ViewType type, string pluginCommand, IDictionary<string, string> parameters) : this(pluginName, type, pluginCommand)
        {
            Parameters = parameters;
            ActionTargets = new List<string>();
            ParameterList = new List<IDictionary<string, string>>();
        }

        /// <summary>
        /// Stores the caller's list itself, so later changes to it show through ActionTargets.
        /// </summary>
        public PluginAction(string pluginName, ViewItem.ViewType type, string pluginCommand, List<string> actionTargets) : this(pluginName, type, pluginCommand)
        {
            ActionTargets = actionTargets;
        }

        public PluginAction(string pluginName, ViewItem.ViewType type, string pluginCommand)
            : this()
        {
            PluginName = pluginName;
            Type = type;
            PluginCommand = pluginCommand;
        }

        /// <summary>
        /// Does not chain to this(). The collections are new copies, but the dictionaries inside
        /// ParameterList are shared with the source. ParameterObjectList keeps its initializer's
        /// empty list rather than the source's. A null action throws.
        /// </summary>
        public PluginAction(PluginAction action)
        {
            PluginName = action.PluginName;
            Type = action.Type;
            PluginCommand = action.PluginCommand;
            Parameters = action.Parameters != null ? new Dictionary<string, string>(action.Parameters) : new Dictionary<string, string>();
            ActionTargets = action.ActionTargets != null ? new List<string>(action.ActionTargets) : new List<string>();
            ParameterList = action.ParameterList != null ? new List<IDictionary<string, string>>(action.ParameterList) : new List<IDictionary<string, string>>();
            Dangerous = action.Dangerous;
            DangerousPromptString = action.DangerousPromptString;
        }

        /// <summary>
        /// The reader is created before writing but reads only after Position is reset to 0;
        /// without that reset, ReadToEnd would start at the end and return "".
        /// </summary>
        public string Serialize()
        {
            string retVal = "";
            using (MemoryStream stream = new MemoryStream())
            using (StreamReader reader = new StreamReader(stream))
            {
                var serializer = new DataContractSerializer(typeof(PluginAction));
                serializer.WriteObject(stream, this);
                stream.Position = 0;
                retVal = reader.ReadToEnd();
            }
            return retVal;
        }

        /// <summary>
        /// Null or empty input gives null. XML that does not match the contract makes ReadObject
        /// throw, since nothing here catches. DataContractSerializer runs no constructors or
        /// initializers, so collections absent from the XML come back null.
        /// </summary>
        public static PluginAction Deserialize(string xml)
        {
            PluginAction ret = null;
            if (!string.IsNullOrEmpty(xml))
            {
                using (Stream s = new MemoryStream())
                {

                    var data = System.Text.Encoding.UTF8.GetBytes(xml);
                    s.Write(data, 0, data.Length);
                    // Rewinds so ReadObject starts at the first byte written.
                    s.Position = 0;
                    var deserializer = new DataContractSerializer(typeof(PluginAction));
                    ret = deserializer.ReadObject(s) as PluginAction;
                }
            }
            return ret;
        }

        [DataMember]
        public string PluginName { get; set; }

        [DataMember]
        public ViewItem.ViewType Type { get; set; }

        [DataMember]
        public string PluginCommand { get; set; }

        /// <summary>
        /// Still a data member, so it round-trips through Serialize and Deserialize alongside
        /// ParameterList.
        /// </summary>
        [DataMember]
        [Obsolete("Use ParameterList instead")]
        public IDictionary<string, string> Parameters { get; set; }

        [DataMember]
        [Obsolete("Use ParameterList instead")]
        public IList<string> ActionTargets { get; set; }

        [DataMember]
        public IList<IDictionary<string, string>> ParameterList { get; set; }

        [DataMember]
        public bool Dangerous { get; set; }

        [DataMember]
        public string DangerousPromptString { get; set; }

        [DataMember]
        public List<Dictionary<string, object>> ParameterObjectList { get; set; } = new List<Dictionary<string, object>>();
    }
}
