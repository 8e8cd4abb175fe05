/*
 * Converts romanized text into Tamil script with a greedy left-to-right scan. A consonant takes a
 * directly following vowel as its dependent sign, or the ் mark when none follows, while a vowel
 * starting a step becomes an independent letter. FromAscii and ToAscii convert between a
 * plain-ASCII spelling, which uses digits and capitals for some letters, and the diacritic form To
 * reads.
 */
using System.Collections.Generic;

namespace Cylazo.LanguageUtils.Transliteration
{
    public class Tamil
    {
        /// <summary>
        /// To looks these up by the first two characters, so only a two-character key, such as a
        /// letter plus a combining mark, can match.
        /// </summary>
        private static readonly Dictionary<string, string> PointConsonants = new Dictionary<string, string>
        {
            {"ḍ", "ட" },
            {"ṇ","ண" },
            {"ẓ","ழ" },
            {"ḷ","ள" }
        };

        /// <summary>
        /// ² and N both give ன; FromAscii makes ² from n2 and N from any other 2.
        /// </summary>
        private static readonly Dictionary<string, string> Consonants = new Dictionary<string, string>
        {
            {"k","க" },
            {"ṅ","ங" },
            {"ç","ச" },
            {"ñ","ஞ" },
            {"t","த" },
            {"n","ந" },
            {"²","ன" },
            {"N","ன" },
            {"p","ப" },
            {"m","ம" },
            {"y","ய" },
            {"r","ர" },
            {"R","ற" },
            {"l","ல" },
            {"v","வ" }
        };

        private static readonly Dictionary<string, string> SeparateVowels = new Dictionary<string, string>
        {
            {"a","அ" },
            {"ā","ஆ" },
            {"i","இ" },
            {"ī","ஈ" },
            {"u","உ" },
            {"ū","ஊ" },
            {"e","எ" },
            {"ē","ஏ" },
            {"é","ஐ" },
            {"o","ஒ" },
            {"ō","ஓ" },
            {"ó","ஔ" }
        };

        /// <summary>
        /// a is empty because a consonant letter with no sign already carries that vowel.
        /// </summary>
        private static readonly Dictionary<string, string> BindingVowels = new Dictionary<string, string>
        {
            {"a",""},
            {"ā","ா" },
            {"i","ி" },
            {"ī","ீ" },
            {"u","ு" },
            {"ū","ூ" },
            {"e","ெ" },
            {"ē","ே" },
            {"é","ை" },
            {"o","ொ" },
            {"ō","ோ" },
            {"ó","ௌ" }
        };

        /// <summary>
        /// Null or empty input is returned unchanged; the whole input is converted.
        /// </summary>
        public static string To(string from)
        {
            if (string.IsNullOrEmpty(from))
                return from;

            // Folding the diphthongs into é and ó first lets one table key handle each; every
            // occurrence is replaced.
            from = from.Replace("ai", "é");
            from = from.Replace("au", "ó");
            var ret = "";

            // Trace for "kal": k gives க and a adds nothing, l gives ல, and with no vowel after it
            // ் is appended, giving கல்.
            do
            {
                // check
                if (from.Length > 1 && PointConsonants.ContainsKey(from.Substring(0, 2)))
                {
                    ret += PointConsonants[from.Substring(0, 2)];
                    from = from.Remove(0, 2);
                }
                else if (from.Length > 0 && Consonants.ContainsKey(from.Substring(0, 1)))
                {
                    ret += Consonants[from.Substring(0, 1)];
                    from = from.Remove(0, 1);
                }
                else if (from.Length > 0 && SeparateVowels.ContainsKey(from.Substring(0, 1)))
                {
                    ret += SeparateVowels[from.Substring(0, 1)];
                    from = from.Remove(0, 1);
                    // Independent vowels and copied characters skip the step below, so ் never
                    // follows them.
                    continue;
                }
                else
                {
                    // Characters outside the tables, such as spaces, s or h, are copied unchanged.
                    ret += from.Substring(0, 1);
                    from = from.Remove(0, 1);
                    continue;
                }

                // With no vowel next, including at the end or before a space, the ் mark is
                // appended, so "k k" gives க் க்.
                if (from.Length > 0 && BindingVowels.ContainsKey(from.Substring(0, 1)))
                {
                    ret += BindingVowels[from.Substring(0, 1)];
                    from = from.Remove(0, 1);
                }
                else
                {
                    ret += "்";
                }
            } while (from.Length > 0);

            return ret;
        }

        /// <summary>
        /// Each Replace works on the previous result, so order sets meaning: 9 becomes L and then
        /// ḷ, 6 becomes R, n2 becomes ² before other 2s become N, and N becomes ṇ before that, so
        /// "n2" gives ² and "a2" gives aN. Every c and d is rewritten to ç and ḍ. Null input
        /// throws.
        /// </summary>
        public static string FromAscii(string from)
        {
            return
                from.Replace("9", "L")
                .Replace("6", "R")
                .Replace("aa", "ā")
                .Replace("A", "ā")
                .Replace("aa", "ā")
                .Replace("A", "ā")
                .Replace("ee", "ē")
                .Replace("E", "ē")
                .Replace("ii", "ī")
                .Replace("I", "ī")
                .Replace("oo", "ō")
                .Replace("O", "ō")
                .Replace("uu", "ū")
                .Replace("U", "ū")
                .Replace("ng", "ṅ")
                .Replace("G", "ṅ")
                .Replace("nj", "ñ")
                .Replace("n2", "²")
                .Replace("c", "ç")
                .Replace("d", "ḍ")
                .Replace("N", "ṇ")
                .Replace("z", "ẓ")
                .Replace("L", "ḷ")
                .Replace("2", "N");
        }

        /// <summary>
        /// Reverses FromAscii; N turns into 2 before ṇ turns into N, so the two stay distinct, and
        /// ² becomes n2. Null input throws.
        /// </summary>
        public static string ToAscii(string from)
        {
            return
                from.Replace("ā", "aa")
                .Replace("ē", "ee")
                .Replace("ī", "ii")
                .Replace("ō", "oo")
                .Replace("ū", "uu")
                .Replace("ṅ", "ng")
                .Replace("ñ", "nj")
                .Replace("ç", "c")
                .Replace("N", "2")
                .Replace("²", "n2")
                .Replace("ḍ", "d")
                .Replace("ṇ", "N")
                .Replace("ẓ", "z")
                .Replace("ḷ", "L");
        }
    }
}
