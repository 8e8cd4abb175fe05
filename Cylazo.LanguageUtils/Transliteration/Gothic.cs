/*
 * Transliterates Latin-letter text into Gothic letters one character at a time through a lookup
 * table, where accented vowels share the plain vowel's letter and E, R and the ng cluster map to
 * runes.
 */
using System.Collections.Generic;

namespace Cylazo.LanguageUtils.Transliteration
{
    public class Gothic
    {
        /// <summary>
        /// Values are strings because each Gothic letter lies outside the Basic Multilingual Plane
        /// and needs two UTF-16 code units.
        /// </summary>
        private static readonly Dictionary<char, string> ConversionTable = new Dictionary<char, string>
        {
            { 'a',"𐌰" },
            { 'â',"𐌰" },
            { 'á',"𐌰" },
            { 'b',"𐌱" },
            { 'g',"𐌲" },
            { 'd',"𐌳" },
            { 'e',"𐌴" },
            { 'ê',"𐌴" },
            { 'é',"𐌴" },
            { 'h',"𐌷" },
            { 'þ',"𐌸" },
            { 'i',"𐌹" },
            { 'ï',"𐌹" },
            { 'î',"𐌹" },
            { 'í',"𐌹" },
            { 'k',"𐌺" },
            { 'l',"𐌻" },
            { 'm',"𐌼" },
            { 'n',"𐌽" },
            { 'j',"𐌾" },
            { 'u',"𐌿" },
            { 'û',"𐌿" },
            { 'ú',"𐌿" },
            { 'p',"𐍀" },
            { 'r',"𐍂" },
            { 's',"𐍃" },
            { 't',"𐍄" },
            { 'w',"𐍅" },
            { 'f',"𐍆" },
            { 'ƕ',"𐍈" },
            { 'o',"𐍉" },
            { 'ô',"𐍉" },
            { 'ó',"𐍉" },
            { 'E',"ᛇ" },
            { 'R',"ᛉ" },
            { 'N',"ᛝ" }
        };

        public static string To(string from)
        {
            if (string.IsNullOrEmpty(from))
                return from;

            // Folding ng into N first lets the single-character loop map it to ᛝ; a literal N maps
            // the same way, so "lang" becomes 𐌻𐌰ᛝ.
            from = from.Replace("ng", "N");
            var ret = "";
            // based on http://unicode.org/charts/PDF/U10330.pdf

            foreach (var c in from)
            {
                if (ConversionTable.ContainsKey(c))
                {
                    ret += ConversionTable[c];
                }
                else
                {
                    // Unmapped characters, including other capitals, pass through unchanged; a
                    // tilde is dropped.
                    ret += c == '~' ? "" : c.ToString();
                }
            }

            return ret;
        }
    }
}
