/*
 * Rewrites a Latin code for Romany into letters with diacritics by scanning left to right,
 * replacing the first RomanItems key that starts the remaining text and copying any other
 * character.
 */
using System.Collections.Generic;
using System.Linq;
using Cylazo.LanguageUtils.Model;

namespace Cylazo.LanguageUtils.Transliteration
{
    public class Romany
    {
        #region Fields
        /// <summary>
        /// Most keys are a letter plus '~' or '´', matched together, so "a~" gives "ă". The mark
        /// after a letter without an entry is copied, as is the letter. 'Z´' and 'z´' are separate
        /// entries.
        /// </summary>
        private static readonly List<TransliterationItem> RomanItems
            = new List<TransliterationItem>
            {
                 new TransliterationItem("o~", "ŏ"),      new TransliterationItem("a~", "ă"),              new TransliterationItem("e~", "ĕ"),
                 new TransliterationItem("c´", "ć"),      new TransliterationItem("s´", "ś"),              new TransliterationItem("z´", "ź"),
                 new TransliterationItem("Z´", "ȥ"),      new TransliterationItem("D", "Θ"),
            };
        #endregion

        public static string ToIso(string from)
        {
            if (string.IsNullOrEmpty(from)) return from;

            var output = "";

            while (from.Length > 0)
            {

                var item = RomanItems.FirstOrDefault(entry => from.StartsWith(entry.Latin));
                if (item != null)
                {
                    output += item.Roman;
                    from = from.Remove(0, item.Latin.Length);
                }
                else if (from.Length > 0)
                {
                    output += from.Substring(0, 1);
                    from = from.Remove(0, 1);
                }
            }

            return output;
        }
    }
}
