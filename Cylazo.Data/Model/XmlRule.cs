/*
 * Reads one rule element: resulttype, id and private are parsed as integers, each 0 when missing,
 * and replace and setvariable default to empty strings; the inner text is kept as Data.
 */
using System.Xml;

namespace Cylazo.Data.Model
{
    public class XmlRule
    {
        public XmlRule(XmlNode node)
        {
            Resulttype = node.Attributes["resulttype"] == null ? 0 : int.Parse(node.Attributes["resulttype"].Value);
            Id = node.Attributes["id"] == null ? 0 : int.Parse(node.Attributes["id"].Value);
            Private = node.Attributes["private"] == null ? 0 : int.Parse(node.Attributes["private"].Value);
            Replace = node.Attributes["replace"] == null ? "" : node.Attributes["replace"].Value;
            Setvariable = node.Attributes["setvariable"] == null ? "" : node.Attributes["setvariable"].Value;
            // Curly braces become parentheses, e.g. "a{1}" is stored as "a(1)".
            Data = node.InnerText.Replace('{', '(').Replace('}', ')');
        }

        public int Resulttype { get; }
        public int Id { get; }
        public int Private { get; }
        public string Replace { get; }
        public string Setvariable { get; }
        public string Data { get; }
    }
}
