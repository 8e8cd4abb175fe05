/*
 * Holds one bucket of the morphology table: a map from text to the list of form ids seen with it.
 * The constructor seeds the map with one pair, and Add merges further pairs without repeating an
 * id. ToString and ResourceString render the same map in two output formats.
 */
using System.Collections.Generic;
using System.Text;

namespace Cylazo.Morphology.Model
{
    public class MorphologyItems
    {
        /// <summary>
        /// Never empty, because the only constructor stores one entry.
        /// </summary>
        private Dictionary<string, List<string>> items;

        public MorphologyItems(string text, string form)
        {
            items =
                new Dictionary<string, List<string>>
                    { { text, new List<string> { form } } };
        }

        public void Add(string text, string form)
        {
            if (items.ContainsKey(text))
            {
                // A repeated id for the same text is ignored, so each list holds distinct ids in
                // arrival order.
                if (!items[text].Contains(form))
                {
                    items[text].Add(form);
                }
            }
            else
            {
                items.Add(text, new List<string> { form });
            }
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            // Emits C# initializer source text; key "x" with ids "1.1" and "2.1" gives { "x", new
            // string[] { "1.1", "2.1", }},
            sb.AppendLine("new Dictionary<string, string[]>");
            sb.AppendLine("                    {");
            foreach (var kvp in items)
            {
                sb.Append("                        { \"" + kvp.Key + "\", new string[] { ");
                foreach (var x in kvp.Value)
                {
                    sb.Append("\"" + x + "\", ");
                }
                sb.AppendLine("}}, ");
            }
            sb.AppendLine("                    }");
            return sb.ToString();
        }

        public string ResourceString()
        {
            var sb = new StringBuilder();
            foreach (var kvp in items)
            {
                // One line per key, for example "x", a tab, then "1.1,2.1".
                var v = string.Join(",", kvp.Value);
                sb.AppendLine(kvp.Key + "\t" + v);
            }
            return sb.ToString();
        }
    }
}
