/*
 * Holds an indexed text with an optional bismillah string, read from XML attributes or from the
 * tab-separated line that ToString writes.
 */
using System.Xml;

namespace Cylazo.LanguageUtils.Model
{
    public class Aya
    {
        public Aya(XmlNode node)
        {
            Index = int.Parse(node.Attributes["index"].Value);
            Text = node.Attributes["text"].Value;
            Bismillah = node.Attributes["bismillah"] == null ? null : node.Attributes["bismillah"].Value;
        }

        public int Index { get; set; }
        public string Text { get; set; }
        public string Bismillah { get; set; }

        public Aya(string line)
        {
            if (string.IsNullOrEmpty(line))
                return;

            var split = line.Split('\t');
            Index = int.Parse(split[0]);
            Text = split[1];
            // A two-field line leaves Bismillah null, but ToString then writes an empty third
            // field, which reads back as an empty string.
            if (split.Length > 2)
            {
                Bismillah = split[2];
            }
        }

        public override string ToString()
        {
            return string.Format("{0}\t{1}\t{2}",Index,Text,Bismillah);
        }
    }
}
