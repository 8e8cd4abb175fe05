/*
 * Converts a Latin code for runic texts in two ways. ToIso turns vowels with diaeresis into vowels
 * with macron, and ToRune turns letters into runes through Items after stripping diaeresis with
 * RemoveTrema. Both scan from the left, take the first table entry that starts the remaining input
 * and copy unmatched characters. The array overloads convert each element in place.
 */
using System.Collections.Generic;
using System.Linq;
using Cylazo.LanguageUtils.Model;

namespace Cylazo.LanguageUtils.Transliteration
{
    public class Runic
    {
        /// <summary>
        /// Immutable pair of a Latin key and its rune; the constructor takes the Latin value first.
        /// </summary>
        private class RunicTransliterationItem
        {
            public RunicTransliterationItem(string latin, string rune)
            {
                Rune = rune;
                Latin = latin;
            }

            public string Rune { get; }
            public string Latin { get; }
        }

        #region Fields
        private static readonly List<TransliterationItem> RomanItems
            = new List<TransliterationItem>
            {
                 new TransliterationItem("ä", "ā"),      new TransliterationItem("ë", "ē"),              new TransliterationItem("ï", "ī"),
                 new TransliterationItem("ö", "ō"),      new TransliterationItem("ü", "ū"),
            };

        /// <summary>
        /// Keys are single characters and case-sensitive, so "a" and "A" give different runes.
        /// Several letters share one rune, such as "p" and "b", so the same rune can come from
        /// different input.
        /// </summary>
        private static readonly List<RunicTransliterationItem> Items
            = new List<RunicTransliterationItem>
            {
                new RunicTransliterationItem("a", "ᛅ"),     new RunicTransliterationItem("æ", "ᛅ"),     new RunicTransliterationItem("A", "ᚼ"),     new RunicTransliterationItem("p", "ᛒ"),     new RunicTransliterationItem("b", "ᛒ"),     
                new RunicTransliterationItem("d", "ᛑ"),     new RunicTransliterationItem("D", "ᛞ"),     new RunicTransliterationItem("ð", "ᚧ"),     new RunicTransliterationItem("e", "ᚽ"),     new RunicTransliterationItem("f", "ᚡ"),     
                new RunicTransliterationItem("v", "ᚡ"),     new RunicTransliterationItem("g", "ᚵ"),     new RunicTransliterationItem("G", "ᚷ"),     new RunicTransliterationItem("h", "ᚼ"),     new RunicTransliterationItem("H", "ᚺ"),     
                new RunicTransliterationItem("i", "ᛁ"),     new RunicTransliterationItem("j", "ᛁ"),     new RunicTransliterationItem("ï", "ᛇ"),     new RunicTransliterationItem("k", "ᚴ"),     new RunicTransliterationItem("l", "ᛚ"),     
                new RunicTransliterationItem("L", "ᛛ"),     new RunicTransliterationItem("m", "ᛘ"),     new RunicTransliterationItem("M", "ᛗ"),     new RunicTransliterationItem("n", "ᚾ"),     new RunicTransliterationItem("N", "ᛀ"),     
                new RunicTransliterationItem("o", "ᚬ"),     new RunicTransliterationItem("O", "ᛟ"),     new RunicTransliterationItem("r", "ᚱ"),     new RunicTransliterationItem("R", "ᛦ"),     new RunicTransliterationItem("s", "ᛋ"),     
                new RunicTransliterationItem("t", "ᛏ"),     new RunicTransliterationItem("þ", "ᚦ"),     new RunicTransliterationItem("u", "ᚢ"),     new RunicTransliterationItem("å", "ᚢ"),     new RunicTransliterationItem("w", "ᚢ"),     
                new RunicTransliterationItem("y", "ᚤ"),     new RunicTransliterationItem("ø", "ᚤ"),     new RunicTransliterationItem(":", "᛬"),  
            };
        #endregion

        /// <summary>
        /// Replaces only the five lowercase vowels with diaeresis by plain vowels; uppercase forms
        /// are left alone.
        /// </summary>
        private static string RemoveTrema(string s)
        {
            return s.Replace("ä", "a").Replace("ë", "e").Replace("ï", "i").Replace("ö", "o").Replace("ü", "u");
        }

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

        public static void ToIso(string[] array)
        {
            for (var i = 0; i < array.Length; i++)
                array[i] = ToIso(array[i]);
        }

        /// <summary>
        /// Diaeresis is stripped first, so "ä" is looked up as "a". A '§' and the character after
        /// it are copied as they are, so "§a" stays "§a". maxlength caps loop passes, not output
        /// length: each pass handles one character or one escape pair, and anything left afterwards
        /// is dropped. Example: ToRune("abc", 2) gives only the runes for a and b.
        /// </summary>
        public static string ToRune(string from, int maxlength = 100)
        {
            if (string.IsNullOrEmpty(from)) return from;

            var output = "";
            from = RemoveTrema(from);
            var n = 0;

            while (from.Length > 0 && n < maxlength)
            {
                n++;
                if (from.Substring(0, 1) == "§")
                {
                    output += "§";
                    from = from.Remove(0, 1);
                    if (from.Length > 0)
                    {
                        output += from.Substring(0, 1);
                        from = from.Remove(0, 1);
                    }
                }
                else
                {
                    var item = Items.FirstOrDefault(entry => from.StartsWith(entry.Latin));
                    if (item != null)
                    {
                        output += item.Rune;
                        from = from.Remove(0, item.Latin.Length);
                    }
                    else if (from.Length > 0)
                    {
                        output += from.Substring(0, 1);
                        from = from.Remove(0, 1);
                    }
                }
            }

            return output;
        }

        /// <summary>
        /// Each element is converted with the default maxlength of 100.
        /// </summary>
        public static void ToRune(string[] array)
        {
            for (var i = 0; i < array.Length; i++)
                array[i] = ToRune(array[i]);
        }
    }
}
