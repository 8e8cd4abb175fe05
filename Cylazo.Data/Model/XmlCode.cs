/*
 * Reads one XML element into read-only values. Integer attributes missing from the element default
 * to 0, Mask stays null when absent, and the inner text is passed through Common.UnicodeUnescape.
 * The command name is also mapped to a short letter code in C.
 */
using System.Collections.Generic;
using System.Xml;
using Cylazo.LanguageUtils;

namespace Cylazo.Data.Model
{
    public class XmlCode
    {
        public XmlCode(XmlNode node)
        {
            Type = node.Attributes["type"] == null ? 0 : int.Parse(node.Attributes["type"].Value);
            Inherits = node.Attributes["inherits"] == null ? 0 : int.Parse(node.Attributes["inherits"].Value);
            Tense = node.Attributes["tense"] == null ? 0 : int.Parse(node.Attributes["tense"].Value);
            // Unlike the other attributes, command has no default, so the element must carry it.
            Command = node.Attributes["command"].Value;
            Mask = node.Attributes["mask"]?.Value;
            Data = Common.UnicodeUnescape(node.InnerText);
            var dict = new Dictionary<string, string>
            {
                {"roottransducer", "Tr"},
                {"rducer", "Tr"},
                {"transducer", "T"},
                {"tducer", "T"},
                {"clear", "C"},
                {"add", "A"},
                {"replace", "R"}
            };
            // Unknown commands give "?"; e.g. "rducer" and "roottransducer" both give "Tr", while
            // "tducer" gives "T".
            C = dict.ContainsKey(Command) ? dict[Command] : "?";
        }

        public int Type { get; }
        public int Inherits { get; }
        public string Command { get; }
        public string Mask { get; }
        public int Tense { get; }
        public string Data { get; }
        public string C { get; }
    }
}
