// Stand-in for the Windows Runtime XML DOM (Windows.Data.Xml.Dom), as far as ValteVia's toast sender uses it: GetElementsByTagName,
// CreateTextNode, AppendChild, indexing a node list, Attributes.GetNamedItem and NodeValue. Written from those callers; the
// document is held in System.Xml, so these calls do the real work.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Windows.Data.Xml.Dom
{
    public interface IXmlNode
    {
        object NodeValue { get; set; }

        XmlNamedNodeMap Attributes { get; }

        IXmlNode AppendChild(IXmlNode newChild);
    }

    public interface IXmlElement : IXmlNode
    {
    }

    /// <summary>The System.Xml node behind a DOM node.</summary>
    internal interface IXmlNodeHolder
    {
        System.Xml.XmlNode Node { get; }
    }

    public sealed class XmlDocument
    {
        internal readonly System.Xml.XmlDocument Document = new System.Xml.XmlDocument();

        internal XmlDocument(string xml)
        {
            Document.LoadXml(xml);
        }

        public XmlNodeList GetElementsByTagName(string tagName)
        {
            return new XmlNodeList(Document.GetElementsByTagName(tagName).Cast<System.Xml.XmlNode>());
        }

        public XmlText CreateTextNode(string data)
        {
            return new XmlText(Document.CreateTextNode(data));
        }

        internal static IXmlNode Wrap(System.Xml.XmlNode node)
        {
            switch (node)
            {
                case null:
                    return null;
                case System.Xml.XmlElement element:
                    return new XmlElement(element);
                case System.Xml.XmlText text:
                    return new XmlText(text);
                case System.Xml.XmlAttribute attribute:
                    return new XmlAttribute(attribute);
                default:
                    throw new NotSupportedException(node.NodeType + " nodes are not part of this stand-in.");
            }
        }
    }

    public sealed class XmlNodeList : IReadOnlyList<IXmlNode>
    {
        private readonly IList<IXmlNode> _nodes;

        internal XmlNodeList(IEnumerable<System.Xml.XmlNode> nodes)
        {
            _nodes = nodes.Select(XmlDocument.Wrap).ToList();
        }

        public IXmlNode this[int index] => _nodes[index];

        public int Count => _nodes.Count;

        public IEnumerator<IXmlNode> GetEnumerator() => _nodes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public sealed class XmlNamedNodeMap
    {
        private readonly System.Xml.XmlAttributeCollection _attributes;

        internal XmlNamedNodeMap(System.Xml.XmlAttributeCollection attributes)
        {
            _attributes = attributes;
        }

        public IXmlNode GetNamedItem(string name)
        {
            return XmlDocument.Wrap(_attributes?.GetNamedItem(name));
        }
    }

    public sealed class XmlElement : IXmlElement, IXmlNodeHolder
    {
        private readonly System.Xml.XmlElement _element;

        internal XmlElement(System.Xml.XmlElement element)
        {
            _element = element;
        }

        System.Xml.XmlNode IXmlNodeHolder.Node => _element;

        /// <summary>Always null for an element, as in the DOM; setting it is not allowed.</summary>
        public object NodeValue
        {
            get => null;
            set => throw new InvalidOperationException("An element has no node value.");
        }

        public XmlNamedNodeMap Attributes => new XmlNamedNodeMap(_element.Attributes);

        public IXmlNode AppendChild(IXmlNode newChild)
        {
            var node = ((IXmlNodeHolder)newChild).Node;
            _element.AppendChild(node);
            return newChild;
        }
    }

    public sealed class XmlText : IXmlNode, IXmlNodeHolder
    {
        private readonly System.Xml.XmlText _text;

        internal XmlText(System.Xml.XmlText text)
        {
            _text = text;
        }

        System.Xml.XmlNode IXmlNodeHolder.Node => _text;

        public object NodeValue
        {
            get => _text.Value;
            set => _text.Value = value?.ToString();
        }

        public XmlNamedNodeMap Attributes => null;

        public IXmlNode AppendChild(IXmlNode newChild)
        {
            throw new InvalidOperationException("A text node cannot have children.");
        }
    }

    public sealed class XmlAttribute : IXmlNode, IXmlNodeHolder
    {
        private readonly System.Xml.XmlAttribute _attribute;

        internal XmlAttribute(System.Xml.XmlAttribute attribute)
        {
            _attribute = attribute;
        }

        System.Xml.XmlNode IXmlNodeHolder.Node => _attribute;

        public object NodeValue
        {
            get => _attribute.Value;
            set => _attribute.Value = value?.ToString();
        }

        public XmlNamedNodeMap Attributes => null;

        public IXmlNode AppendChild(IXmlNode newChild)
        {
            throw new InvalidOperationException("An attribute cannot have children in this stand-in.");
        }
    }
}
