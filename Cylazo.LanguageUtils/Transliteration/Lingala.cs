/*
 * Replaces a few uppercase Latin letters in a Lingala code with open-vowel letters, copying all
 * other characters; the array overload converts each element in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cylazo.LanguageUtils.Model;

namespace Cylazo.LanguageUtils.Transliteration
{
    public class Lingala
    {
        #region Fields
        /// <summary>
        /// Keys are case-sensitive: only uppercase O, E and Ö are replaced, so "bOngO" becomes
        /// "bɔngɔ" while lowercase vowels are copied.
        /// </summary>
        private static readonly List<TransliterationItem> RomanItems
            = new List<TransliterationItem>
            {
                new TransliterationItem("O", "ɔ"),     new TransliterationItem("E", "ɛ"),     new TransliterationItem("Ö", "ɔ̌"),
            };
        #endregion

        public static string ToIso(string from)
        {
            if (string.IsNullOrEmpty(from)) return from;

            var output = "";

            // Each step consumes at least one character, until the whole input is converted.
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
        /// Writes each result back into the same array; null or empty elements stay as they are.
        /// </summary>
        public static void ToIso(string[] array)
        {
            for (var i = 0; i < array.Length; i++)
                array[i] = ToIso(array[i]);
        }
    }
}
