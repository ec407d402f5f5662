/*
 * Describes a tree of nodes for XML serialization, so a whole hierarchy reads from or writes to
 * one root element with no namespace. Each node carries identifying attributes, assembly, image
 * and view descriptions, untyped actions and queries, and a list of child nodes of the same type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class RootNodeDescription {
    
    /// <summary>
    /// Starts as an empty list, so a node without children reports an empty list rather than null,
    /// unless a caller assigns null through the setter.
    /// </summary>
    private List<RootNodeDescription> childNodesField = new List<RootNodeDescription>();
    
    private RootNodeDescriptionResourceAssembly resourceAssemblyField;
    
    private RootNodeDescriptionImagesDescription imagesDescriptionField;
    
    private RootNodeDescriptionViewAssemblyDescriptions viewAssemblyDescriptionsField;
    
    /// <summary>
    /// Actions and queries are typed object, so their XML content is not bound to a specific type
    /// here.
    /// </summary>
    private object actionsField;
    
    private object queriesField;
    
    private string namespaceGuidField;
    
    private string idField;
    
    private string displayNameField;
    
    private string descriptionField;

    public RootNodeDescriptionResourceAssembly ResourceAssembly {
        get {
            return this.resourceAssemblyField;
        }
        set {
            this.resourceAssemblyField = value;
        }
    }

    public RootNodeDescriptionImagesDescription ImagesDescription {
        get {
            return this.imagesDescriptionField;
        }
        set {
            this.imagesDescriptionField = value;
        }
    }

    public RootNodeDescriptionViewAssemblyDescriptions ViewAssemblyDescriptions {
        get {
            return this.viewAssemblyDescriptionsField;
        }
        set {
            this.viewAssemblyDescriptionsField = value;
        }
    }

    public object Actions {
        get {
            return this.actionsField;
        }
        set {
            this.actionsField = value;
        }
    }

    public object Queries {
        get {
            return this.queriesField;
        }
        set {
            this.queriesField = value;
        }
    }

    /// <summary>
    /// Children are written inside a ChildNodes wrapper, each as a RootNodeDescription element, and
    /// IsNullable=false means entries are not written as nil elements.
    /// </summary>
    [System.Xml.Serialization.XmlArrayItemAttribute("RootNodeDescription", IsNullable=false)]
    public List<RootNodeDescription> ChildNodes {
        get {
            return this.childNodesField;
        }
        set {
            this.childNodesField = value;
        }
    }

    /// <summary>
    /// Id, display name, description and this namespace GUID are XML attributes held as plain
    /// strings, so no GUID format is checked on read.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string NamespaceGuid {
        get {
            return this.namespaceGuidField;
        }
        set {
            this.namespaceGuidField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DisplayName {
        get {
            return this.displayNameField;
        }
        set {
            this.displayNameField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
        }
    }
}
