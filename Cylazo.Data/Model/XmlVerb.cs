/*
 * Extends DictionaryVerb with the attributes of an XML element. The inner text becomes Verb, type
 * is parsed into Type, and every other attribute is stored by name in AdditionalInfo. The named
 * properties read from that map and get an empty string when a key is missing.
 */
using System.Collections.Generic;
using System.Xml;
using Cylazo.LanguageUtils;

namespace Cylazo.Data.Model
{
    public class XmlVerb : DictionaryVerb
    {
        public XmlVerb(XmlNode node)
        {
            Verb = node.InnerText;
            AdditionalInfo = new Dictionary<string, string>();
            foreach (XmlAttribute i in node.Attributes)
            {
                if (i.Name == "type") { Type = int.Parse(node.Attributes["type"].Value); }
                else
                {
                    ((Dictionary<string, string>)AdditionalInfo).Add(i.Name, i.Value);
                }
            }
        }

        /// <summary>
        /// Copies only Verb; Type and Lisa keep their defaults and AdditionalInfo starts empty, so
        /// every string property returns "".
        /// </summary>
        public XmlVerb(DictionaryVerb verb)
        {
            Verb = verb.Verb;
            AdditionalInfo = new Dictionary<string, string>();
        }

        #region Private methods

        private string ValueByKey(string key)
        {
            var dict = (Dictionary<string, string>)AdditionalInfo;
            return !dict.ContainsKey(key) ? "" : dict[key];
        }

        #endregion

        #region Public properties

        public string Checks => ValueByKey("checks");
        /// <summary>
        /// The text is unescaped and its braces are turned into parentheses, in the same way
        /// XmlRule treats its inner text.
        /// </summary>
        public string ImeTransducer => Common.UnicodeUnescape(ValueByKey("imetransducer")).Replace('{', '(').Replace('}', ')');
        public string SetVariable => ValueByKey("setvariable");
        public string Context => ValueByKey("context");
        public string Tensemask => ValueByKey("tensemask");
        /// <summary>
        /// A missing id yields "", which int.Parse rejects with FormatException, so reading Id
        /// requires the attribute.
        /// </summary>
        public int Id => int.Parse(ValueByKey("id"));
        public object AdditionalInfo { get; }

        #endregion
    }
}
