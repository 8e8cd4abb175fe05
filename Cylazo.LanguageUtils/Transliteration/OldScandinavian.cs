/*
 * Converts Latin text in two ways, using two fixed static tables that are never changed after they
 * are built. ToIso turns circumflex and tilde vowels into macron letters. ToRune turns Latin
 * letters into runes. Both use the same greedy loop: at each step, the first table entry whose key
 * starts the remaining input is emitted and its key removed; otherwise one character is copied
 * unchanged. The array overloads run the string versions on each element and write the results
 * back in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Cylazo.LanguageUtils.Model;

namespace Cylazo.LanguageUtils.Transliteration
{
    /// <summary>
    /// Converts circumflex vowels into macron vowels, and Latin letters into Elder Futhark runes.
    /// </summary>
    public class OldScandinavian
    {
        private class RunicTransliterationItem
        {
            /// <summary>
            /// Arguments come in (latin, rune) order, matching how the Items table is written.
            /// </summary>
            public RunicTransliterationItem(string latin, string rune)
            {
                Rune = rune;
                Latin = latin;
            }

            public string Rune { get; }
            public string Latin { get; }
        }

        #region Fields
        /// <summary>
        /// "a~" and "i~" come first so that the tilde combines with its vowel before any other rule
        /// could match.
        /// </summary>
        private static readonly List<TransliterationItem> RomanItems
           = new List<TransliterationItem>
           {
                 new TransliterationItem("a~", "ă̄"),      new TransliterationItem("i~", "ĭ̄"),             new TransliterationItem("â", "ā"),
                 new TransliterationItem("ê", "ē"),        new TransliterationItem("î", "ī"),              new TransliterationItem("ô", "ō"),
                 new TransliterationItem("û", "ū"),
           };

        /// <summary>
        /// "~" maps to an empty rune, which drops the tilde marker in rune output. Several accented
        /// vowels fold into the same rune as the plain vowel.
        /// </summary>
        private static readonly List<RunicTransliterationItem> Items
            = new List<RunicTransliterationItem>
            {
                new RunicTransliterationItem("~", ""),      new RunicTransliterationItem("f", "ᚠ"),     new RunicTransliterationItem("u", "ᚢ"),     new RunicTransliterationItem("û", "ᚢ"),     new RunicTransliterationItem("ü", "ᚢ"),
                new RunicTransliterationItem("v", "ᚢ"),     new RunicTransliterationItem("ð", "ᚦ"),     new RunicTransliterationItem("þ", "ᚦ"),     new RunicTransliterationItem("a", "ᚫ"),     new RunicTransliterationItem("â", "ᚫ"),
                new RunicTransliterationItem("ä", "ᚫ"),     new RunicTransliterationItem("æ", "ᚫ"),     new RunicTransliterationItem("r", "ᚱ"),     new RunicTransliterationItem("k", "ᚲ"),     new RunicTransliterationItem("g", "ᚷ"),
                new RunicTransliterationItem("w", "ᚹ"),     new RunicTransliterationItem("h", "ᚺ"),     new RunicTransliterationItem("n", "ᚾ"),     new RunicTransliterationItem("i", "ᛁ"),     new RunicTransliterationItem("ï", "ᛁ"),
                new RunicTransliterationItem("î", "ᛁ"),     new RunicTransliterationItem("j", "ᛃ"),     new RunicTransliterationItem("E", "ᛇ"),     new RunicTransliterationItem("p", "ᛕ"),     new RunicTransliterationItem("R", "ᛉ"),
                new RunicTransliterationItem("s", "ᛊ"),     new RunicTransliterationItem("t", "ᛏ"),     new RunicTransliterationItem("b", "ᛒ"),     new RunicTransliterationItem("e", "ᛖ"),     new RunicTransliterationItem("ê", "ᛖ"),
                new RunicTransliterationItem("ë", "ᛖ"),     new RunicTransliterationItem("m", "ᛗ"),     new RunicTransliterationItem("l", "ᛚ"),     new RunicTransliterationItem("N", "ᛝ"),     new RunicTransliterationItem("o", "ᛟ"),
                new RunicTransliterationItem("ô", "ᛟ"),     new RunicTransliterationItem("ö", "ᛟ"),     new RunicTransliterationItem("d", "ᛞ")
            };
        #endregion

        public static string ToIso(string from)
        {
            if (string.IsNullOrEmpty(from)) return from;

            var output = "";

            // Runs before the loop, so every "ng" becomes "N" in the ISO output, even across
            // syllable boundaries; "ang" becomes "aN".
            from = from.Replace("ng", "N");


            while (from.Length > 0)
            {

                // The first entry that matches wins. For example, "a~b" matches "a~" and yields
                // "ă̄", then "b" is copied. A plain "a" matches nothing here and falls to the copy
                // branch.
                var item = RomanItems.FirstOrDefault(entry => from.StartsWith(entry.Latin));
                if (item != null)
                {
                    output += item.Roman;
                    from = from.Remove(0, item.Latin.Length);
                }
                else if (from.Length > 0)
                {
                    // This branch covers unmatched characters, including the "N" produced by the
                    // replacement above. It removes exactly one character, so the loop always
                    // makes progress.
                    output += from.Substring(0, 1);
                    from = from.Remove(0, 1);
                }
            }

            return output;
        }

        /// <summary>
        /// A null array throws on Length. Null or empty elements come back unchanged, because the
        /// string overload returns them as they are.
        /// </summary>
        public static void ToIso(string[] array)
        {
            for (var i = 0; i < array.Length; i++)
                array[i] = ToIso(array[i]);
        }

        /// <summary>
        /// Case matters here: "E", "R" and "N" select runes different from their lowercase forms.
        /// </summary>
        public static string ToRune(string from)
        {
            if (string.IsNullOrEmpty(from)) return from;

            var output = "";


            // Unlike ToIso, this loop does no "ng" rewrite. So "ng" gives the two runes ᚾᚷ, while
            // a capital "N" gives ᛝ.
            while (from.Length > 0)
            {

                // Tracing "a~" through this table: at "a" the "~" key does not match and "a" does,
                // giving ᚫ. The "~" then matches its own entry and adds nothing, so the result is
                // just ᚫ.
                var item = Items.FirstOrDefault(entry => from.StartsWith(entry.Latin));
                if (item != null)
                {
                    output += item.Rune;
                    from = from.Remove(0, item.Latin.Length);
                }
                else if (from.Length > 0)
                {
                    // Letters with no entry are copied as they are, such as "c", "y", most
                    // capitals, and the macron vowels that ToIso produces.
                    output += from.Substring(0, 1);
                    from = from.Remove(0, 1);
                }
            }

            return output;
        }

        /// <summary>
        /// Like the ToIso array overload, this throws on a null array and leaves null or empty
        /// elements unchanged.
        /// </summary>
        public static void ToRune(string[] array)
        {
            for (var i = 0; i < array.Length; i++)
                array[i] = ToRune(array[i]);
        }
    }
}
