/*
 * Converts between romaji and hiragana using one ordered table of kana and Latin pairs. To scans
 * the Latin input from the left, taking the first table entry whose Latin text is a prefix, and
 * treats a leftover n, doubled consonants, spaces and unknown characters as special cases. From
 * scans kana the same way, matching on the kana side, and copies unmatched characters. Both append
 * one piece per step until the input is used up.
 */
using System.Collections.Generic;

namespace Cylazo.LanguageUtils.Transliteration
{
    public class Japanese
    {
        /// <summary>
        /// Immutable kana and romaji pair; To matches on Latin and From on Kana, both reading the
        /// same entries.
        /// </summary>
        private class TransliterationItem
        {
            public TransliterationItem(string kana, string latin)
            {
                Kana = kana;
                Latin = latin;
            }

            public string Kana { get; private set; }
            public string Latin { get; private set; }
        }

        /// <summary>
        /// List order is match order, since both methods stop at the first prefix match: the
        /// two-kana combinations sit ahead of single kana so From reads きゃ as kya instead of ki
        /// followed by an unmapped ゃ. Matching is case-sensitive, so capital letters find no entry.
        /// </summary>
        private static readonly List<TransliterationItem> Items = new List<TransliterationItem>
        {
            new TransliterationItem("きゃ","kya"),
            new TransliterationItem("しゃ","sha"),
            new TransliterationItem("ちゃ","cha"),
            new TransliterationItem("にゃ","nya"),
            new TransliterationItem("ひゃ","hya"),
            new TransliterationItem("みゃ","mya"),
            new TransliterationItem("りゃ","rya"),
            new TransliterationItem("ぎゃ","gya"),
            new TransliterationItem("じゃ","ja"),
            new TransliterationItem("ぢゃ","dya"),
            new TransliterationItem("びゃ","bya"),
            new TransliterationItem("ぴゃ","pya"),
            new TransliterationItem("きゅ","kyu"),
            new TransliterationItem("しゅ","shu"),
            new TransliterationItem("ちゅ","chu"),
            new TransliterationItem("にゅ","nyu"),
            new TransliterationItem("ひゅ","hyu"),
            new TransliterationItem("みゅ","myu"),
            new TransliterationItem("りゅ","ryu"),
            new TransliterationItem("ぎゅ","gyu"),
            new TransliterationItem("じゅ","ju"),
            new TransliterationItem("ぢゅ","dyu"),
            new TransliterationItem("びゅ","byu"),
            new TransliterationItem("ぴゅ","pyu"),
            new TransliterationItem("きょ","kyo"),
            new TransliterationItem("しょ","sho"),
            new TransliterationItem("ちょ","cho"),
            new TransliterationItem("にょ","nyo"),
            new TransliterationItem("ひょ","hyo"),
            new TransliterationItem("みょ","myo"),
            new TransliterationItem("りょ","ryo"),
            new TransliterationItem("ぎょ","gyo"),
            new TransliterationItem("じょ","jo"),
            new TransliterationItem("ぢょ","dyo"),
            new TransliterationItem("びょ","byo"),
            new TransliterationItem("ぴょ","pyo"),
            new TransliterationItem("ち","chi"),
            new TransliterationItem("っ","tzu"),
            new TransliterationItem("つ","tsu"),
            new TransliterationItem("し","shi"),
            new TransliterationItem("か","ka"),
            new TransliterationItem("が","ga"),
            new TransliterationItem("き","ki"),
            new TransliterationItem("ぎ","gi"),
            new TransliterationItem("く","ku"),
            new TransliterationItem("ぐ","gu"),
            new TransliterationItem("け","ke"),
            new TransliterationItem("げ","ge"),
            new TransliterationItem("こ","ko"),
            new TransliterationItem("ご","go"),
            new TransliterationItem("さ","sa"),
            new TransliterationItem("ざ","za"),
            new TransliterationItem("じ","ji"),
            new TransliterationItem("す","su"),
            new TransliterationItem("ず","zu"),
            new TransliterationItem("せ","se"),
            new TransliterationItem("ぜ","ze"),
            new TransliterationItem("そ","so"),
            new TransliterationItem("ぞ","zo"),
            new TransliterationItem("た","ta"),
            new TransliterationItem("だ","da"),
            new TransliterationItem("ぢ","di"),
            new TransliterationItem("づ","du"),
            new TransliterationItem("て","te"),
            new TransliterationItem("で","de"),
            new TransliterationItem("と","to"),
            new TransliterationItem("ど","do"),
            new TransliterationItem("な","na"),
            new TransliterationItem("に","ni"),
            new TransliterationItem("ぬ","nu"),
            new TransliterationItem("ね","ne"),
            new TransliterationItem("の","no"),
            new TransliterationItem("は","ha"),
            new TransliterationItem("ば","ba"),
            new TransliterationItem("ぱ","pa"),
            new TransliterationItem("ひ","hi"),
            new TransliterationItem("び","bi"),
            new TransliterationItem("ぴ","pi"),
            new TransliterationItem("ふ","fu"),
            new TransliterationItem("ぶ","bu"),
            new TransliterationItem("ぷ","pu"),
            new TransliterationItem("へ","he"),
            new TransliterationItem("べ","be"),
            new TransliterationItem("ぺ","pe"),
            new TransliterationItem("ほ","ho"),
            new TransliterationItem("ぼ","bo"),
            new TransliterationItem("ぽ","po"),
            new TransliterationItem("ま","ma"),
            new TransliterationItem("み","mi"),
            new TransliterationItem("む","mu"),
            new TransliterationItem("め","me"),
            new TransliterationItem("も","mo"),
            new TransliterationItem("や","ya"),
            new TransliterationItem("ゆ","yu"),
            new TransliterationItem("よ","yo"),
            new TransliterationItem("ら","ra"),
            new TransliterationItem("り","ri"),
            new TransliterationItem("る","ru"),
            new TransliterationItem("れ","re"),
            new TransliterationItem("ろ","ro"),
            new TransliterationItem("わ","wa"),
            new TransliterationItem("ゐ","wi"),
            new TransliterationItem("ゑ","we"),
            new TransliterationItem("を","wo"),
            new TransliterationItem("ゔ","vu"),
            new TransliterationItem("ん","n'"),
            new TransliterationItem("あ","a"),
            new TransliterationItem("い","i"),
            new TransliterationItem("う","u"),
            new TransliterationItem("え","e"),
            new TransliterationItem("お","o")
        };

        /// <summary>
        /// questionMarks decides whether an unmatched character becomes ? or is copied unchanged;
        /// null or empty input is returned as is.
        /// </summary>
        public static string To(string from, bool questionMarks = true)
        {
            if (string.IsNullOrEmpty(from))
                return from;

            var ret = "";
            // Each round consumes one match or one character, until the whole input is read.
            while (from.Length > 0)
            {

                // find match
                TransliterationItem found = null;
                // Linear scan of the whole table for every step; the first entry whose Latin text
                // starts the remaining input wins.
                foreach (var item in Items)
                {
                    if (from.StartsWith(item.Latin))
                    {
                        found = item;
                        break;
                    }
                }

                // if we found a match, use it
                if (found != null)
                {
                    // For "kana", ka matches か and is removed, then na gives な, so the result is
                    // かな.
                    ret += found.Kana;
                    from = from.Remove(0, found.Latin.Length);
                    continue;
                }

                // we didn't find a match...

                // special case; n followed by a consonant
                if (from.Length > 0 && from.Substring(0, 1) == "n")
                {
                    // This branch does not consume input; it relies on the "n'" entry existing in
                    // Items, otherwise it would never end.
                    from = from.Insert(1, "'");
                    // Trace for "kanji": ka gives か, nji matches nothing so it becomes n'ji, then
                    // n' gives ん and ji gives じ. Because this check precedes the doubled-consonant
                    // one, nn never becomes っ: "konnichi" gives こ, ん, に and ち. A trailing n turns
                    // into ん the same way.
                    continue;
                }

                // special case; double ('sokuon') combinations
                if (from.Length > 1 && from.Substring(0, 1) == from.Substring(1, 1) && "kstnhmrwgzdbp".Contains(from.Substring(1, 1)))
                {
                    // Only the first letter of the pair is dropped, so the second still starts the
                    // next syllable: "kitte" gives き, then っ, then て, so きって. The n in the letter
                    // set is never reached here because the n case runs first.
                    ret += "っ";
                    from = from.Remove(0, 1);
                    continue;
                }

                // special case; space
                if (from.Length > 0 && from.Substring(0, 1) == " ")
                {
                    // Spaces are kept rather than counted as unknown.
                    ret += " ";
                    from = from.Remove(0, 1);
                    continue;
                }

                // unknown; add and go to the next character
                if (from.Length > 0)
                {
                    // Capitals, digits and punctuation end up here: "Tokyo" with default settings
                    // gives ? for T, then お and きょ.
                    ret += questionMarks ? "?" : from.Substring(0, 1);
                    from = from.Remove(0, 1);
                    continue;
                }
            }
            return ret;
        }

        /// <summary>
        /// Turns hiragana back into romaji with the same first-prefix scan; characters with no
        /// entry are copied, except three listed kana marks that become ?. Null or empty input is
        /// returned as is.
        /// </summary>
        public static string From(string ws)
        {
            if (string.IsNullOrEmpty(ws))
                return ws;

            var ret = "";
            while (ws.Length > 0)
            {

                TransliterationItem found = null;
                // For "きょう", きょ matches before き because of list order, giving kyo, and う gives u,
                // so the result is kyou.
                foreach (var item in Items)
                {
                    if (ws.StartsWith(item.Kana))
                    {
                        found = item;
                        break;
                    }
                }

                if (found != null)
                {
                    // っ always comes out as tzu, which To maps back through the same entry, so
                    // From of きって gives kitzute and To of that gives きって again.
                    ret += found.Latin;
                    ws = ws.Remove(0, found.Kana.Length);
                    continue;
                }

                // we didn't find a match
                if (ws.Length > 0)
                {
                    var single = ws.Substring(0, 1);
                    if (single == "ゝ" || single == "ゞ" || single == "ゟ")
                    {
                        ret += "?";
                    }
                    else
                    {
                        ret += ws.Substring(0, 1);
                    }
                    // Every unmatched step consumes one character, so the loop always ends.
                    ws = ws.Remove(0, 1);
                    continue;
                }
            }
            return ret;
        }

    }
}
