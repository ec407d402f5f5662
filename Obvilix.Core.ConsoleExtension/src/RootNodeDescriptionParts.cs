using System;
using System.Xml.Serialization;

/// <summary>The resource assembly of a console node.</summary>
[Serializable]
[XmlType(AnonymousType = true)]
public class RootNodeDescriptionResourceAssembly
{
    public string Assembly { get; set; }

    public string Type { get; set; }
}

/// <summary>The icon of a console node.</summary>
[Serializable]
[XmlType(AnonymousType = true)]
public class RootNodeDescriptionImagesDescription
{
    public RootNodeDescriptionImagesDescriptionResourceAssembly ResourceAssembly { get; set; }

    public string ImageResourceName { get; set; }
}

/// <summary>The assembly and .resources type of a console node's icon.</summary>
[Serializable]
[XmlType(AnonymousType = true)]
public class RootNodeDescriptionImagesDescriptionResourceAssembly
{
    public string Assembly { get; set; }

    public string Type { get; set; }
}

/// <summary>The views of a console node.</summary>
[Serializable]
[XmlType(AnonymousType = true)]
public class RootNodeDescriptionViewAssemblyDescriptions
{
    public RootNodeDescriptionViewAssemblyDescriptionsViewAssemblyDescription ViewAssemblyDescription { get; set; }
}

/// <summary>The view class (an IConsoleView2) the console creates for a node.</summary>
[Serializable]
[XmlType(AnonymousType = true)]
public class RootNodeDescriptionViewAssemblyDescriptionsViewAssemblyDescription
{
    public string Assembly { get; set; }

    public string Type { get; set; }
}
