/*
 * Renders a map of meanings to translation lists as an HTML ordered list: each meaning becomes a
 * list item followed by a nested unordered list of its translations.
 */
using System.Collections.Generic;
using System.Text;

namespace Cylazo.Conjugator.Util
{
    public class TranslationHtml
    {
        private readonly Dictionary<string, List<string>> _translations;

        public TranslationHtml(Dictionary<string, List<string>> translations)
        {
            _translations = translations;
        }

        public string AsHtml()
        {
            // A null or empty map yields an empty string, not an empty <ol> element.
            if (_translations != null && _translations.Count != 0)
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.AppendLine("<ol>");
                foreach (KeyValuePair<string, List<string>> translation in _translations)
                {
                    // Meanings whose list is null or empty are skipped, so a meaning never appears
                    // without translations. Entries come out in the dictionary's enumeration
                    // order.
                    if (translation.Value != null && translation.Value.Count != 0)
                    {
                        stringBuilder.AppendLine("<li class=\"tr_meaning\">" + translation.Key + "</li>");
                        stringBuilder.AppendLine("<ul>");
                        foreach (string item in translation.Value)
                        {
                            stringBuilder.AppendLine("<li class=\"tr_translation\">" + item + "</li>");
                        }
                        stringBuilder.AppendLine("</ul>");
                    }
                }
                stringBuilder.AppendLine("</ol>");
                return stringBuilder.ToString();
            }
            return "";
        }
    }
}
