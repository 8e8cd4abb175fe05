/*
 * Converts an ASCII-style Latin code for Arabic in two directions. ToIso turns the code into
 * romanization with diacritics through RomanItems, and ToArabic turns it into Arabic script
 * through ArabicItems. ToIso cuts matched text off the front of a shrinking string. ToArabic walks
 * a 1-based index using Copy: it tests two-character combinations first, then long vowels with
 * context rules, and otherwise looks up one character at a time through Translit_R2A. In both,
 * characters with no entry pass through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cylazo.LanguageUtils.Model;

namespace Cylazo.LanguageUtils.Transliteration
{
    public class Arabic
    {
        #region Fields
        /// <summary>
        /// Pairs each code key (first argument) with its romanized output. ToIso takes the first
        /// entry whose key starts the remaining input. An output of the single character \0 makes
        /// ToIso drop the key, which is how '`', '´' and '°' vanish.
        /// </summary>
        private static readonly List<TransliterationItem> RomanItems
            = new List<TransliterationItem> 
            {
                 new TransliterationItem("A", "ʾ"),      new TransliterationItem("v", "ṯ"),      new TransliterationItem("j", "ǧ"),
                 new TransliterationItem("H", "ḥ"),      new TransliterationItem("x", "ḫ"),       new TransliterationItem("*", "ḏ"),
                 new TransliterationItem("$", "š"),      new TransliterationItem("S", "ṣ"),       new TransliterationItem("D", "ḍ"),
                 new TransliterationItem("T", "ṭ"),      new TransliterationItem("Z", "ẓ"),       new TransliterationItem("E", "ʿ"),
                 new TransliterationItem("g", "ḡ"),      new TransliterationItem("ä", "ẗ"),       new TransliterationItem("ÿ", "ỳ"),
                 new TransliterationItem("|", "ʾā"),     new TransliterationItem("`", "\0"),     new TransliterationItem("´", "\0"),
                 new TransliterationItem("°", "\0"),     new TransliterationItem("â", "ā"),       new TransliterationItem("î", "ī"),
                 new TransliterationItem("û", "ū"),
            };

        /// <summary>
        /// Maps each Arabic letter or mark to a one-character code, and all codes are distinct. '3'
        /// is the code ToIso also treats specially. ',', '`' and '´' are the codes that ToArabic
        /// merges with a preceding 'A', 'w' or 'y' into one letter.
        /// </summary>
        private static readonly List<ArabicItem> ArabicItems = new List<ArabicItem>
        {
                                new ArabicItem("ء", "'"),       new ArabicItem("ا", "A"),     new ArabicItem("ب", "b"),      new ArabicItem("ة", "ä"),        new ArabicItem("ت", "t"),        
                                new ArabicItem("ث", "v"),       new ArabicItem("ج", "j"),     new ArabicItem("ح", "H"),      new ArabicItem("خ", "x"),        new ArabicItem("د", "d"),     
                                new ArabicItem("ذ", "*"),       new ArabicItem("ر", "r"),     new ArabicItem("ز", "z"),      new ArabicItem("س", "s"),        new ArabicItem("ش", "$"), 
                                new ArabicItem("ص", "S"),       new ArabicItem("ض", "D"),     new ArabicItem("ط", "T"),      new ArabicItem("ظ", "Z"),        new ArabicItem("ع", "E"),     
                                new ArabicItem("غ", "g"),       new ArabicItem("ف", "f"),     new ArabicItem("ق", "q"),      new ArabicItem("ك", "k"),        new ArabicItem("ل", "l"),     
                                new ArabicItem("م", "m"),       new ArabicItem("ن", "n"),     new ArabicItem("ه", "h"),      new ArabicItem("و", "w"),        new ArabicItem("ى", "ÿ"),     
                                new ArabicItem("ي", "y"),       new ArabicItem("َ", "a"),     new ArabicItem("ُ", "u"),      new ArabicItem("ِ", "i"),        new ArabicItem("ّ", "3"),     
                                new ArabicItem("ْ", "°"),     new ArabicItem("ٓ", "`"),      new ArabicItem("ٔ", "´"),      new ArabicItem("ٕ", ",")
        };
        private class ArabicItem
        {
            public ArabicItem(string arabic, string latin)
            {
                Arabic = arabic;
                Latin = latin;
            }

            public string Arabic { get; }
            public string Latin { get; }
        }
        #endregion

        /// <summary>
        /// Null or empty input is returned as is. Each pass consumes one table key or exactly one
        /// character, so the loop ends. An unmatched '3' after some output appends what
        /// Common.NthFromEnd returns for the output so far; a leading '3' is copied as the digit.
        /// Example: "|b" gives "ʾā" then the copied "b", so "ʾāb".
        /// </summary>
        public static string ToIso(string from)
        {
            if (string.IsNullOrEmpty(from)) return from;

            var output = "";

            while (from.Length > 0)
            {
                TransliterationItem item = null;
                foreach (var romanItem in RomanItems)
                {
                    if (from.StartsWith(romanItem.Latin))
                    {
                        item = romanItem;
                        break;
                    }
                }

                if (item != null)
                {
                    output += item.Roman == "\0" ? "" : item.Roman;
                    from = from.Remove(0, item.Latin.Length);
                }
                else if (from.Length > 0)
                {
                    output += from.Substring(0, 1) == "3" && output.Length > 0 ? Common.NthFromEnd(output, 1) : from.Substring(0, 1);
                    from = from.Remove(0, 1);
                }
            }

            return output;
        }

        /// <summary>
        /// Linear search of ArabicItems by code. It returns the first match, or the code itself
        /// when none matches, so digits, spaces and punctuation survive into the Arabic output.
        /// </summary>
        private static string Translit_R2A(string aString)
        {
            foreach (var ara in ArabicItems)
            {
                if (ara.Latin == aString)
                    return ara.Arabic;
            }
            return aString;
        }

        /// <summary>
        /// A 1-based substring: index is lowered by one and clamped at 0, and count is cut to what
        /// remains. Copy("ab", 2, 5) reads from offset 1 and gives "b". Copy(s, -1, 2) equals
        /// Copy(s, 1, 2).
        /// </summary>
        private static string Copy(string s, int index, int count)
        {
            if (string.IsNullOrEmpty(s)) return s;

            index--;
            if (index < 0) index = 0;
            if (index + count > s.Length) count = s.Length - index;
            
            return s.Substring(index, count);
        }

        /// <summary>
        /// Whitespace-only input is returned unchanged. i starts at 1 to suit Copy. Two-character
        /// combinations are tested before single letters, so "A," becomes one letter rather than an
        /// alif plus a separate mark. Those branches advance i once more to skip the second
        /// character.
        /// </summary>
        public static string ToArabic(string aString)
        {
            if (string.IsNullOrEmpty(aString.Trim())) return aString;
            var result = "";

            for (var i = 1; i <= aString.Length; i++)
            {

                if (Copy(aString, i, 2) == "A,")
                {
                    result += "إ";
                    i++;
                }
                else if (Copy(aString, i, 2) == "A`")
                {
                    result += "آ";
                    i++;
                }
                else if (Copy(aString, i, 2) == "A´")
                {
                    result += "أ";
                    i++;
                }
                else if (Copy(aString, i, 2) == "w´")
                {
                    result += "ؤ";
                    i++;
                }
                else if (Copy(aString, i, 2) == "y´")
                {
                    result += "ئ";
                    i++;
                }
                else switch (Copy(aString, i, 1))
                    {
                        // After "l3", the character already appended for '3' is removed, and the
                        // codes A, 3, a are appended in that order. After a plain "l", A comes
                        // before a; otherwise a comes before A. Near the start, Copy clamps i-2 to
                        // the first characters.
                        case "â":
                            if (Copy(aString, i - 2, 2) == "l3")
                            {
                                result = result.Remove(result.Length - 1, 1);
                                result = (result + Translit_R2A("A") + Translit_R2A("3") + Translit_R2A("a"));
                                break;
                            }
                            if (Copy(aString, i - 1, 1) == "l")
                            {
                                result = result + Translit_R2A("A") + Translit_R2A("a");
                            }
                            else
                                result = result + Translit_R2A("a") + Translit_R2A("A");

                            break;
                        case "î":
                            result = result + Translit_R2A("i") + Translit_R2A("y");
                            break;

                        // When û is the last character, A is appended after u and w, so a trailing
                        // "û" yields three characters.
                        case "û":
                            result = result + Translit_R2A("u") + Translit_R2A("w");
                            if (i == aString.Length) result += Translit_R2A("A");
                            break;

                        // Everything else, including an 'A' not followed by ',', '`' or '´', is
                        // looked up singly, and unknown characters are copied.
                        default:
                            result += Translit_R2A(Copy(aString, i, 1));
                            break;
                    }
            }
            return result;
        }

    }
}
