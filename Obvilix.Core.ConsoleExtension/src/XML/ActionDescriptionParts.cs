using System;
using System.Xml.Serialization;

namespace Obvilix.Core.ConsoleExtension.XML
{
    /// <summary>
    /// Where the console shows an action (ContextMenu...).
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ShowOn
    {
        [XmlElement("string")]
        public string @string { get; set; }
    }

    /// <summary>
    /// The icon of an action: a resource of a resource assembly.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ImagesDescription
    {
        public ResourceAssembly ResourceAssembly { get; set; }

        public string ImageResourceName { get; set; }
    }

    /// <summary>
    /// An assembly and the .resources type holding images.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ResourceAssembly
    {
        public string Assembly { get; set; }

        public string Type { get; set; }
    }

    /// <summary>
    /// The static method the console calls to decide whether an action is enabled.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ActionStateAssembly
    {
        public string Assembly { get; set; }

        public string Type { get; set; }

        public string Method { get; set; }
    }

    /// <summary>
    /// The static method the console calls to run an action.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ActionAssembly
    {
        public string Assembly { get; set; }

        public string Type { get; set; }

        public string Method { get; set; }
    }
}
