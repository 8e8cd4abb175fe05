/*
 * Converts romanized text to Devanagari with a greedy left-to-right scan. A consonant is written
 * and then takes a directly following vowel as its dependent sign, while a vowel that starts a
 * step becomes an independent letter. FromAscii and ToAscii convert between a plain-ASCII spelling
 * and the diacritic form To reads.
 */
using System.Collections.Generic;

namespace Cylazo.LanguageUtils.Transliteration
{
    public class Hindi
    {
        private static readonly Dictionary<string, string> PointConsonants = new Dictionary<string, string>
        {
            {"ṭ", "ट" },
            {"Ṭ","ठ" },
            {"ḍ","ड" },
            {"Ḍ","ढ" },
            {"ṇ","ण" },
            {"ṛ","ङ" }
        };

        private static readonly Dictionary<string, string> Consonants = new Dictionary<string, string>
        {
            {"k","क" },
            {"K","ख" },
            {"g","ग" },
            {"G","घ" },
            {"c","च" },
            {"C","छ" },
            {"j","ज" },
            {"J","झ" },
            {"ñ","ञ" },
            {"t","त" },
            {"T","थ" },
            {"d","द" },
            {"D","ध" },
            {"n","न" },
            {"p","प" },
            {"P","फ" },
            {"b","ब" },
            {"B","भ" },
            {"m","म" },
            {"y","य" },
            {"r","र" },
            {"l","ल" },
            {"v","व" },
            {"S","ष" },
            {"s","स" },
            {"h","ह" }
        };

        private static readonly Dictionary<string, string> SeparateVowels = new Dictionary<string, string>
        {
            {"a","अ" },
            {"ā","आ" },
            {"i","इ" },
            {"ī","ई" },
            {"u","उ" },
            {"ū","ऊ" },
            {"e","ए" },
            {"ē","ऐ" },
            {"o","ओ" },
            {"ō","औ" }
        };

        /// <summary>
        /// Signs for a vowel right after a consonant; a is empty because the bare consonant letter
        /// already carries it.
        /// </summary>
        private static readonly Dictionary<string, string> BindingVowels = new Dictionary<string, string>
        {
            {"a",""},
            {"ā","ा" },
            {"i","ि" },
            {"ī","ी" },
            {"u","ु" },
            {"ū","ू" },
            {"e","े" },
            {"ē","ै" },
            {"o","ो" },
            {"ō","ौ" }
        };

        public static string To(string from)
        {
            if (string.IsNullOrEmpty(from))
                return from;

            // Folding the diphthongs first lets one table key handle each; every occurrence of ai
            // and au is replaced wherever it stands.
            from = from.Replace("ai", "ē");
            from = from.Replace("au", "ō");
            var ret = "";

            // Trace for "kitāb": k gives क and i adds ि, t gives त and ā adds ा, b gives ब, so the
            // result is किताब.
            do
            {
                // check
                if (from.Length > 1 && PointConsonants.ContainsKey(from.Substring(0, 2)))
                {
                    // The key is the first two characters, so only a two-character key, such as a
                    // letter plus a combining mark, can match; this is tried before single
                    // consonants.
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
                    // Independent vowels, the nasal mark and copied characters continue past the
                    // vowel-sign step, so only a consonant can take a sign.
                    continue;
                }
                else if (from.Length > 0 && from.Substring(0, 1).Equals("̃"))
                {
                    // A combining tilde becomes the anusvara sign.
                    ret += "ं";
                    from = from.Remove(0, 1);
                    continue;
                }
                else
                {
                    ret += from.Substring(0, 1);
                    from = from.Remove(0, 1);
                    continue;
                }

                // With no vowel after the consonant nothing is added, so the letter keeps its
                // inherent a.
                if (from.Length > 0 && BindingVowels.ContainsKey(from.Substring(0, 1)))
                {
                    ret += BindingVowels[from.Substring(0, 1)];
                    from = from.Remove(0, 1);
                }
            } while (from.Length > 0);

            return ret;
        }

        /// <summary>
        /// Rewrites a plain-ASCII spelling: doubled vowels become macron vowels, N a combining
        /// tilde and w a combining mark; ee becomes ē, which To reads the same as ai. Null input
        /// throws.
        /// </summary>
        public static string FromAscii(string from)
        {
            return
                from.Replace("aa", "ā")
                .Replace("ee", "ē")
                .Replace("ii", "ī")
                .Replace("oo", "ō")
                .Replace("uu", "ū")
                .Replace("N", "̃")
                .Replace("w", "̣");
        }

        /// <summary>
        /// Undoes FromAscii's replacements, so "kitāb" becomes "kitaab"; null input throws.
        /// </summary>
        public static string ToAscii(string from)
        {
            return
                from.Replace("ā", "aa")
                .Replace("ē", "ee")
                .Replace("ī", "ii")
                .Replace("ō", "oo")
                .Replace("ū", "uu")
                .Replace("̃", "N")
                .Replace("̣", "w");
        }
    }
}
