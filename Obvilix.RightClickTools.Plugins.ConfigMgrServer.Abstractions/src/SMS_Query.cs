/*
 * A saved query definition as data-member auto-properties; it carries the query text and its
 * metadata but runs nothing. Its list members start null. ResultAliasNames and ResultColumnsNames
 * are separate lists whose lengths nothing here keeps equal.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract]
    public class SMS_Query : Obvilix.Core.Plugins.Base.Abstractions.IObvilixPluginResult
    {
        [DataMember]
        public string Comments
        {
            get;
            set;
        }

        [DataMember]
        public string Expression
        {
            get;
            set;
        }

        [DataMember]
        public string LimitToCollectionID
        {
            get;
            set;
        }

        [DataMember]
        public List<string> LocalizedCategoryInstanceNames
        {
            get;
            set;
        }

        [DataMember]
        public string Name
        {
            get;
            set;
        }

        [DataMember]
        public string QueryID
        {
            get;
            set;
        }

        [DataMember]
        public List<string> ResultAliasNames
        {
            get;
            set;
        }

        [DataMember]
        public List<string> ResultColumnsNames
        {
            get;
            set;
        }

        [DataMember]
        public string TargetClassName
        {
            get;
            set;
        }

        /// <summary>
        /// Typed as IList&lt;string&gt; rather than List&lt;string&gt; like its neighbours, so any
        /// list implementation can be assigned.
        /// </summary>
        [DataMember]
        public IList<string> Parameters
        {
            get;
            set;
        }

        /// <summary>
        /// A second text field stored apart from Expression; nothing here keeps the two in step.
        /// </summary>
        [DataMember]
        public string EditedQueryText
        {
            get;
            set;
        }
    }
}
