/*
 * Holds one nested node description for XML serialization. It has the same attributes and
 * sub-descriptions as the root node type, but with its own nested types for the assembly, images
 * and views, with actions as plain text, and with no child list, so it cannot nest further. It has
 * no root attribute, so it is only read or written as an element inside another type.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true)]
public class RootNodeDescriptionRootNodeDescription {
        
    /// <summary>
    /// These three fields use nested types separate from those of the root node type, so their
    /// values cannot be moved between the two kinds of node without conversion.
    /// </summary>
    private RootNodeDescriptionRootNodeDescriptionResourceAssembly resourceAssemblyField;
    
    private RootNodeDescriptionRootNodeDescriptionImagesDescription imagesDescriptionField;
    
    private RootNodeDescriptionRootNodeDescriptionViewAssemblyDescriptions viewAssemblyDescriptionsField;
    
    /// <summary>
    /// Actions is a string here, so the element's text is taken as is, while Queries stays untyped.
    /// </summary>
    private string actionsField;
    
    private object queriesField;
    
    private string namespaceGuidField;
    
    private string idField;
    
    private string displayNameField;
    
    private string descriptionField;

    public RootNodeDescriptionRootNodeDescriptionResourceAssembly ResourceAssembly {
        get {
            return this.resourceAssemblyField;
        }
        set {
            this.resourceAssemblyField = value;
        }
    }

    public RootNodeDescriptionRootNodeDescriptionImagesDescription ImagesDescription {
        get {
            return this.imagesDescriptionField;
        }
        set {
            this.imagesDescriptionField = value;
        }
    }

    public RootNodeDescriptionRootNodeDescriptionViewAssemblyDescriptions ViewAssemblyDescriptions {
        get {
            return this.viewAssemblyDescriptionsField;
        }
        set {
            this.viewAssemblyDescriptionsField = value;
        }
    }

    public string Actions {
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
    /// The four attributes are plain strings; a missing attribute stays null and no value is
    /// checked.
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
