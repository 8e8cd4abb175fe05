/*
 * Describes one word occurrence by its position numbers, grammatical tags and text. It is built
 * from values, from an XML element's attributes and inner text, or from the tab-separated line
 * ToString writes, so the field order of ToString and the string constructor must stay matched.
 */
using System;
using System.Xml;

namespace Cylazo.LanguageUtils.Model
{
    public class QuranVerseReference
    {
        public QuranVerseReference(int chapter, int verse, int word, string aspect, string form, string person, bool transitive, string text)
        {
            Chapter = chapter;
            Verse = verse;
            Word = word;
            Aspect = aspect;
            Form = form;
            Person = person;
            Transitive = transitive;
            Text = text;
        }

        public QuranVerseReference(XmlNode node)
        {
            Text = node.InnerText;
            Chapter = int.Parse(node.Attributes["ch"].Value);
            Verse = int.Parse(node.Attributes["ve"].Value);
            Word = int.Parse(node.Attributes["wo"].Value);
            Aspect = node.Attributes["a"].Value;
            Form = node.Attributes["f"].Value;
            Person = node.Attributes["p"].Value;
            // A missing t attribute, or any value other than no, counts as transitive.
            Transitive = node.Attributes["t"] == null || node.Attributes["t"].Value != "no";
        }

        public int Chapter { get; set; }
        public int Verse { get; set; }
        public int Word { get; set; }
        public string Aspect { get; set; }
        public string Form { get; set; }
        public string Person { get; set; }
        public bool Transitive { get; set; }
        public string Text { get; set; }

        /// <summary>
        /// Carries Transitive as true or false text in lines; on reading, only the exact lowercase
        /// true sets it.
        /// </summary>
        private string TransitiveText
        {
            get
            {
                if (!Transitive)
                    return "false";
                return "true";
            }
            set
            {
                Transitive = value == "true";
            }
        }

        public override string ToString()
        {
            return string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}", Chapter, Verse, Word, Aspect, Form, Person,
                                 TransitiveText, Text);
        }

        public QuranVerseReference(string line)
        {
            // An empty line leaves numbers at 0 and strings null; a line with fewer than eight
            // fields throws.
            if (string.IsNullOrEmpty(line))
                return;

            var split = line.Split('\t');
            Chapter = int.Parse(split[0]);
            Verse = int.Parse(split[1]);
            Word = int.Parse(split[2]);
            Aspect = split[3];
            Form = split[4];
            Person = split[5];
            TransitiveText = split[6];
            // Only the eighth field is taken, so a tab inside Text cuts it short when read back.
            Text = split[7];
        }
    }
}
