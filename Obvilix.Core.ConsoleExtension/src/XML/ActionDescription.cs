/*
 * Describes a console action for XML serialization: display text, namespace GUID, selection mode,
 * a match pattern and value, assembly and image descriptions, and nested action groups. The groups
 * are themselves action descriptions, so actions can form a tree under one root element.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Obvilix.Core.ConsoleExtension.XML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class ActionDescription {

        public ActionDescription() {
            // ActionGroups has a private setter, so the serializer fills this list through the
            // getter, and creating it here keeps it non-null.
            this.ActionGroups = new List<ActionDescription>();
        }
        
        public ImagesDescription ImagesDescription {
            get;
            set;
        }
        
        public ShowOn ShowOn {
            get;
            set;
        }
        
        public ActionStateAssembly ActionStateAssembly {
            get;
            set;
        }
        
        public ActionAssembly ActionAssembly {
            get;
            set;
        }
        
        public string MatchPattern { get; set; }

        public string MatchValueToTest { get; set; }

        /// <summary>
        /// IsNullable=true lets a group entry be written or read as a nil element, which gives a
        /// null item in the list.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("ActionDescription", IsNullable=true)]
        public List<ActionDescription> ActionGroups {
            get;
            private set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Class {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DisplayName {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MnemonicDisplayName {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description {
            get;
            set;
        }
        
        /// <summary>
        /// Malformed GUID text in this attribute makes deserialization of the whole document fail.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.Guid NamespaceGuid {
            get;
            set;
        }
        
        /// <summary>
        /// As a byte, this attribute accepts 0 to 255, and values outside that range fail to parse.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte SqmDataPoint {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelectionMode { get; set; }
    }
}
