/*
 * Rewrites a Latin code for Hittite into romanization with diacritics. ToIso replaces the first
 * RomanItems key that starts the remaining text and copies any other character, and the array
 * overload applies it to each element in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cylazo.LanguageUtils.Model;

namespace Cylazo.LanguageUtils.Transliteration
{
    public class Hittite
    {
        #region Fields
        /// <summary>
        /// The keys "u(" and "h)" are matched and consumed as pairs; a "(" or ")" after any other
        /// letter is copied unchanged.
        /// </summary>
        private static readonly List<TransliterationItem> RomanItems
            = new List<TransliterationItem>
            {
                new TransliterationItem("u(", "u̯"),     new TransliterationItem("h)", "ḫ"),
                 new TransliterationItem("S", "š"),      new TransliterationItem("ä", "ā"),              new TransliterationItem("ë", "ē"),
                 new TransliterationItem("ï", "ī"),      new TransliterationItem("ö", "ō"),              new TransliterationItem("ü", "ū"),
            };
        #endregion

        public static string ToIso(string from)
        {
            if (string.IsNullOrEmpty(from)) return from;

            var output = "";

            // Each step removes at least one input character, until the whole input is converted.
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

        /// <summary>
        /// Overwrites each element with its converted form; null or empty elements are stored back
        /// unchanged.
        /// </summary>
        public static void ToIso(string[] array)
        {
            for (var i = 0; i < array.Length; i++)
                array[i] = ToIso(array[i]);
        }
    }
}
