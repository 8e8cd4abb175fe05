/*
 * Reads one tense element into read-only values: id, forms, indent and type are parsed as
 * integers, each 0 when the attribute is missing, and the raw inner text is kept as Data. An
 * attribute that is present but not numeric makes int.Parse throw FormatException.
 */
using System.Xml;

namespace Cylazo.Data.Model
{
    public class XmlTense
    {
        public XmlTense(XmlNode node)
        {
            Id = node.Attributes["id"] == null ? 0 : int.Parse(node.Attributes["id"].Value);
            Forms = node.Attributes["forms"] == null ? 0 : int.Parse(node.Attributes["forms"].Value);
            Indent = node.Attributes["indent"] == null ? 0 : int.Parse(node.Attributes["indent"].Value);
            Type = node.Attributes["type"] == null ? 0 : int.Parse(node.Attributes["type"].Value);
            Data = node.InnerText;
        }

        public int Id { get; }
        public int Forms { get; }
        public int Indent { get; }
        public int Type { get; }
        public string Data { get; }
    }
}
