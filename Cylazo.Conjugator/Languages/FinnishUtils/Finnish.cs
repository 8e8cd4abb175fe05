/*
 * Provides Finnish word helpers: vowel-group checks, syllable hyphenation, pattern swaps at a
 * word's last syllable boundary, spelling digit strings as Finnish number words, and splitting
 * such words into known pieces. The swaps run as a pipeline: Tavuta marks syllables with "-",
 * PoistaT_1 keeps only the last mark, KptA or KptB swaps a pattern found around it, and
 * PoistaTavut strips the marks. Hyphens already in the input travel through the pipeline as en
 * dashes and come back at the end. The only shared state is static lookup tables, which this code
 * only reads. NumberToText spells each group of three digits through TripletToText, and GetParts
 * splits a number word by prefix matching against _numerals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cylazo.Data.Model;
using Cylazo.Conjugator.Model;
using Cylazo.LanguageUtils.Model;
using Cylazo.Utils.Model;

namespace Cylazo.Conjugator.Languages.FinnishUtils
{
    internal static class FinnishConstants
    {
        /// <summary>
        /// Both case-name tables start with a null slot, so a case number from 1 upward indexes
        /// them directly; PluralNames adds Instructive and Comitative after the same thirteen
        /// names.
        /// </summary>
        public static string[] SingularNames = new[] {
		                                                 null, "Nominative", "Partitive", "Genetive", "Accusative", "Inessive",
                                                         "Elative", "Illative", "Adessive", "Ablative", "Allative", "Essive",
                                                         "Translative", "Abessive"
                                                     };

        public static string[] PluralNames = new[] {
		                                               null, "Nominative", "Partitive", "Genetive", "Accusative", "Inessive",
                                                       "Elative", "Illative", "Adessive", "Ablative", "Allative", "Essive",
                                                       "Translative", "Abessive", "Instructive", "Comitative"
                                                   };
    }
    public static class FinnishGradation
    {
        public static string Takavokaalit = "auo";

        public static string Etuvokaalit = "äyö";

        /// <summary>
        /// SuomiVokaalit is both groups plus e and i; Kons and Vok1 count any other character,
        /// hyphens and en dashes included, as a consonant.
        /// </summary>
        public static string SuomiVokaalit = Etuvokaalit + Takavokaalit + "ei";

        /// <summary>
        /// Decides from the last vowel of s: ä, y or ö gives true, a, u or o gives false; null,
        /// empty or vowel-less input gives false. Matching is case-sensitive, so uppercase letters
        /// count as no vowel.
        /// </summary>
        public static bool EndingIsNarrow(string s)
        {
            if (string.IsNullOrEmpty(s))
                return false;
            var i = s.Length - 1;
            while (i > -1 && !SuomiVokaalit.Contains(s.Substring(i, 1))) i--;
            if (i == -1)
                return false;
            if (Etuvokaalit.Contains(s.Substring(i, 1)))
                return true;
            if (Takavokaalit.Contains(s.Substring(i, 1)))
                return false;
            // The last vowel was e or i, so the first a, u, o, ä, y or ö from the start decides
            // instead, e.g. "tuoli" ends in i, its first such vowel is u, so the result is false.
            foreach (var ch in s)
            {
                if (SuomiVokaalit.Contains(ch.ToString()) && !"ei".Contains(ch.ToString()))
                    return Etuvokaalit.Contains(ch.ToString());
            }
            // Every vowel was e or i, e.g. "vesi", which counts as true.
            return true;
        }

        /// <summary>
        /// With one character this is a consonant test; a longer argument counts as a consonant
        /// unless it occurs as a run inside SuomiVokaalit.
        /// </summary>
        public static bool Kons(string s)
        {
            return !SuomiVokaalit.Contains(s);
        }

        /// <summary>
        /// Returns the first vowel of s as a one-character string, or an empty string when s has
        /// none.
        /// </summary>
        public static string Vok1(string s)
        {
            for (var i = 0; i < s.Length; i++)
            {
                if (!Kons(s.Substring(i, 1)))
                    return s.Substring(i, 1);
            }
            return "";
        }

        /// <summary>
        /// One swap rule: KptA and KptB look for Weak in the hyphenated word and put Strong in its
        /// place; KptA skips NounOnly rules unless the part of speech is Noun, and KptB ignores the
        /// flag.
        /// </summary>
        private class Gradation
        {
            public Gradation(string weak, string strong, bool nounOnly = false)
            {
                Weak = weak;
                Strong = strong;
                NounOnly = nounOnly;
            }
            public string Weak { get; set; }

            public string Strong { get; set; }

            public bool NounOnly { get; set; }
        }

        /// <summary>
        /// KptA takes the first rule in enumeration order whose Weak occurs in the word, so longer
        /// patterns such as "k-k" are listed ahead of the bare "-k" of key 14, which is listed
        /// last. Key 15 has equal Weak and Strong, so a noun containing "h-ka" stops the search
        /// there.
        /// </summary>
        private static Dictionary<int, Gradation> Kpt1 = new Dictionary<int, Gradation>
			{
				{ 1, new Gradation( "k-k", "-k" ) },
				{ 2, new Gradation( "p-p", "-p" ) },
				{ 3, new Gradation( "t-t", "-t" ) },
				{ 4, new Gradation( "n-k", "n-g" ) },
				{ 5, new Gradation( "m-p", "m-m" ) },
				{ 6, new Gradation( "l-t", "l-l" ) },
				{ 7, new Gradation( "n-t", "n-n" ) },
				{ 8, new Gradation( "r-t", "r-r" ) },
				{ 9, new Gradation( "-t", "-d" ) },
				{ 10, new Gradation( "r-ke", "r-je" ) },
				{ 11, new Gradation( "-p", "-v" ) },
				{ 12, new Gradation( "l-ke", "l-je" ) },
				{ 13, new Gradation( "h-ke", "h-je" ) },
				{ 15, new Gradation( "h-ka", "h-ka", true ) },
				{ 16, new Gradation( "r-ki", "r-ji", true ) },
				{ 17, new Gradation( "l-ki", "l-ji", true ) },
				{ 18, new Gradation( "h-ki", "h-ji", true ) },
				{ 14, new Gradation( "-k", "-" ) }
			};

        /// <summary>
        /// Rules for KptB, mostly the Kpt1 pairs turned around, e.g. "-k" to "k-k". Key 14's Weak
        /// is only "-", so a hyphenated word that matches none of keys 1 to 13 lands on it.
        /// </summary>
        private static Dictionary<int, Gradation> Kpt2 = new Dictionary<int, Gradation>
			{
				{ 1, new Gradation( "r-je", "r-ke" ) },
				{ 2, new Gradation( "h-je", "h-ke" ) },
				{ 3, new Gradation( "l-je", "l-ke" ) },
				{ 4, new Gradation( "n-g", "n-k" ) },
				{ 5, new Gradation( "m-m", "m-p" ) },
				{ 6, new Gradation( "l-l", "l-t" ) },
				{ 7, new Gradation( "n-n", "n-t" ) },
				{ 8, new Gradation( "r-r", "r-t" ) },
				{ 9, new Gradation( "-k", "k-k" ) },
				{ 10, new Gradation( "-p", "p-p" ) },
				{ 11, new Gradation( "-t", "t-t" ) },
				{ 12, new Gradation( "-d", "-t" ) },
				{ 13, new Gradation( "-v", "-p" ) },
				{ 14, new Gradation( "-", "-k" ) }
			};

        /// <summary>
        /// True for "k", "p" or "t"; being a containment test, a longer run out of "kpt" also
        /// passes.
        /// </summary>
        public static bool OnKpt(string s)
        {
            return "kpt".Contains(s);
        }

        /// <summary>
        /// Resolves the placeholders A, U and O: narrow gives ä, y, ö, otherwise a, u, o, e.g.
        /// "talOssA" with narrow false becomes "talossa". Lowercase letters are left alone.
        /// </summary>
        public static string ReplaceArchivowels(string text, bool narrow)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            return text
                .Replace("A", narrow ? "ä" : "a")
                .Replace("U", narrow ? "y" : "u")
                .Replace("O", narrow ? "ö" : "o");
        }

        /// <summary>
        /// Undoes Tavuta: drops the inserted "-" marks first, then turns the en dashes made from
        /// original hyphens back into "-"; the other order would erase the original hyphens as
        /// well.
        /// </summary>
        public static string PoistaTavut(string s)
        {
            s = s.Replace("-", "");
            return s.Replace("–", "-");
        }

        /// <summary>
        /// Inserts "-" between syllables in passes that walk right to left, so each Insert only
        /// shifts characters already visited; each loop's start index is fixed when the loop
        /// begins. A final consonant always stays with the syllable before it.
        /// </summary>
        public static string Tavuta(string s)
        {
            if (string.IsNullOrEmpty(s))
                return s;
            // Original hyphens become en dashes, so TavuMaara and PoistaT_1 do not count them as
            // syllable marks and PoistaTavut can restore them.
            s = s.Replace("-", "–");
            // A three-letter word shaped vowel, different vowel, consonant splits after its first
            // letter, e.g. "uin" becomes "u-in", and no other pass runs.
            if (s.Length == 3 && Kons(s.Substring(2, 1)) && !Kons(s.Substring(1, 1)) && !Kons(s.Substring(0, 1)) && s.Substring(1, 1) != s.Substring(0, 1))
            {
                return s.Insert(1, "-");
            }
            // Splits between two consonants, e.g. "kukka" becomes "kuk-ka"; i stops at 2, so a
            // consonant pair at the start of the word stays together.
            for (var i = s.Length - 2; i >= 2; i--)
            {
                if (Kons(s.Substring(i, 1)) && Kons(s.Substring(i - 1, 1)))
                {
                    s = s.Insert(i, "-");
                }
            }
            // Puts a mark before a consonant that follows a vowel unless a mark already follows
            // that consonant, e.g. "talo" becomes "ta-lo", while "kuk-ka" is left as it is.
            for (var i = s.Length - 2; i >= 1; i--)
            {
                if (Kons(s.Substring(i, 1)) && !Kons(s.Substring(i - 1, 1)) && s.Substring(i + 1, 1) != "-")
                {
                    s = s.Insert(i, "-");
                }
            }
            // Two different vowels at the very end are split, e.g. "korkea" arrives as "kor-kea"
            // and becomes "kor-ke-a"; reading s[j - 1] needs a word of at least two characters.
            var j = s.Length - 1;
            if (
                !Kons(s.Substring(j, 1)) && !Kons(s.Substring(j - 1, 1)) &&
                s.Substring(j, 1) != s.Substring(j - 1, 1))
            {
                s = s.Insert(j, "-");
            }
            // Three vowels in a row are split after the second, e.g. "kauan" becomes "kau-an".
            for (var i = s.Length - 2; i >= 1; i--)
            {
                if (
                    !Kons(s.Substring(i, 1)) && !Kons(s.Substring(i - 1, 1)) && !Kons(s.Substring(i + 1, 1)))
                {
                    s = s.Insert(i + 1, "-");
                }
            }
            return s;
        }

        /// <summary>
        /// Syllables are one more than the "-" marks; en dashes do not count, so "kor-ke-a" gives
        /// 3.
        /// </summary>
        public static long TavuMaara(string s)
        {
            var i = 1;
            foreach (var ch in s)
            {
                if (ch == '-') i++;
            }
            return i;
        }

        /// <summary>
        /// Hyphenates with Tavuta before counting, e.g. "korkea" gives 3.
        /// </summary>
        public static long TavuMaara(string text, bool hyphenate)
        {
            return TavuMaara(Tavuta(text));
        }

        /// <summary>
        /// Keeps only the last syllable mark: with n marks it removes the first n − 1, so
        /// "kor-ke-a" becomes "korke-a"; zero or one mark returns s as is. KptA and KptB then see a
        /// single boundary.
        /// </summary>
        public static string PoistaT_1(string s)
        {
            var n = TavuMaara(s) - 1;
            if (n > 1)
            {
                for (var i = 1; i < n; i++)
                {
                    s = s.Remove(s.IndexOf(@"-", StringComparison.Ordinal), 1);
                }
            }
            return s;
        }

        /// <summary>
        /// Applies one Kpt1 swap at the hyphen; s should already have passed Tavuta and PoistaT_1,
        /// as the four-argument overload does. A pair that VaihtoK finds for "ga" in lisa takes
        /// priority over the table. Every path that makes a swap prefixes VAHVA; the early returns
        /// and the case-14 ending adjustments do not add it.
        /// </summary>
        public static string KptA(string s, Cylazo.LanguageUtils.Model.PartOfSpeech.Pos pos, string lisa)
        {
            string zero = null;
            string strong = null;
            if (Util.StringFunctions.VaihtoK("ga", lisa, ref zero, ref strong))
                return Util.StringFunctions.VAHVA + Util.StringFunctions.Korvaa(s, zero, strong);
            var isNoun = pos == Cylazo.LanguageUtils.Model.PartOfSpeech.Pos.Noun;
            var k1 = 0;
            // Non-nouns skip NounOnly rules and keep searching, so a verb containing "h-ki" still
            // reaches a later rule such as "-k".
            foreach (var kv in Kpt1)
            {
                if (s.Contains(kv.Value.Weak))
                {
                    if (isNoun || !kv.Value.NounOnly)
                    {
                        k1 = kv.Key;
                        break;
                    }
                }
            }
            if (k1 == 0)
            {
                return s;
            }
            // Only key 15 has equal Weak and Strong, so a noun containing "h-ka" comes back
            // unchanged.
            if (Kpt1[k1].Weak == Kpt1[k1].Strong)
            {
                return s;
            }
            switch (k1)
            {
                // Swaps "-t" for "-d" unless a consonant other than h stands before the hyphen,
                // e.g. "ka-tu" is swapped but "pas-ta" is not.
                case 9:
                    var tmp = s.IndexOf('-') > 0 ? s.Substring(s.IndexOf('-') - 1, 1) : "";
                    if (!(Kons(tmp) & tmp != "h"))
                        s = Util.StringFunctions.VAHVA + Util.StringFunctions.Korvaa(s, Kpt1[k1].Weak, Kpt1[k1].Strong);
                    break;
                // Drops the k of "-k" unless k, p, t or s stands before the hyphen. The noun
                // endings below then adjust the result whether or not the swap happened: "ai-a"
                // (but not "*tai-a") and "oi-a" take j, and "iu-u", "uo-o" and "aa-a" get an
                // apostrophe before the last vowel.
                case 14:
                    if (!OnKpt(s.Substring(s.IndexOf('-') - 1, 1))
                        && s.Substring(s.IndexOf('-') - 1, 1) != "s")
                        s = Util.StringFunctions.VAHVA + Util.StringFunctions.Korvaa(s, Kpt1[k1].Weak, Kpt1[k1].Strong);
                    if (pos == Cylazo.LanguageUtils.Model.PartOfSpeech.Pos.Noun && s.EndsWith("ai-a")
                        && !s.EndsWith("*tai-a"))
                    {
                        s = Util.StringFunctions.Korvaa(s, "ai-a", "aj-a");
                    }
                    if (pos == Cylazo.LanguageUtils.Model.PartOfSpeech.Pos.Noun && s.EndsWith("oi-a"))
                    {
                        s = Util.StringFunctions.Korvaa(s, "oi-a", "oj-a");
                    }
                    if (pos == Cylazo.LanguageUtils.Model.PartOfSpeech.Pos.Noun && s.EndsWith("iu-u"))
                    {
                        s = Util.StringFunctions.Korvaa(s, "iu-u", "iu-'u");
                    }
                    if (pos == Cylazo.LanguageUtils.Model.PartOfSpeech.Pos.Noun && s.EndsWith("uo-o"))
                    {
                        s = Util.StringFunctions.Korvaa(s, "uo-o", "uo-'o");
                    }
                    if (pos == Cylazo.LanguageUtils.Model.PartOfSpeech.Pos.Noun && s.EndsWith("aa-a"))
                    {
                        s = Util.StringFunctions.Korvaa(s, "aa-a", "aa-'a");
                    }
                    break;
                default:
                    s = Util.StringFunctions.VAHVA + Util.StringFunctions.Korvaa(s, Kpt1[k1].Weak, Kpt1[k1].Strong);
                    break;
            }
            return s;
        }

        /// <summary>
        /// The full pipeline of hyphenating, keeping the last mark, swapping and stripping marks,
        /// e.g. "kukka" becomes "kuk-ka", which rule 1 "k-k" matches.
        /// </summary>
        public static string KptA(string s, Cylazo.LanguageUtils.Model.PartOfSpeech.Pos pos, string lisa, bool autoHyphenate)
        {
            return FinnishGradation.PoistaTavut(FinnishGradation.KptA(FinnishGradation.PoistaT_1(FinnishGradation.Tavuta(s)), pos, lisa));
        }

        /// <summary>
        /// Swaps with Kpt2, steered by the numeric type and co; a VaihtoK pair for "gb" comes
        /// first, and some type values skip the table entirely.
        /// </summary>
        public static string KptB(string s, long type, long co, string lisa)
        {
            string zero = null;
            string strong = null;
            if (Util.StringFunctions.VaihtoK("gb", lisa, ref zero, ref strong))
                return Util.StringFunctions.VAHVA + Util.StringFunctions.Korvaa(s, zero, strong);
            // Cases are offsets from 21: types 21, 30 and 34 to 40 return s unchanged, type 31
            // inserts "*k" before the last character, and types 22, 25, 32, 33, 48 and 51 insert
            // it before the last two. None of these add VAHVA.
            switch (type - 21)
            {
                case 0:
                case 9:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                case 18:
                case 19:
                    return s;
                case 10:
                    s = s.Insert(s.Length - 1, "*k");
                    return s;
                case 1:
                case 4:
                case 11:
                case 12:
                case 27:
                case 30:
                    s = s.Insert(s.Length - 2, "*k");
                    return s;
            }
            // The first rule in enumeration order whose Weak occurs wins; unlike KptA there is no
            // part-of-speech filter.
            var k2 = 0;
            foreach (var kv in Kpt2)
            {
                if (s.Contains(kv.Value.Weak))
                {
                    k2 = kv.Key;
                    break;
                }
            }
            if (k2 == 0)
            {
                return s;
            }
            switch (k2)
            {
                // "-k" becomes "k-k" only when a vowel precedes the hyphen.
                case 9:
                    if (!Kons(s.Substring(s.IndexOf('-') - 1, 1)))
                        s = Util.StringFunctions.VAHVA + Util.StringFunctions.Korvaa(s, Kpt2[k2].Weak, Kpt2[k2].Strong);
                    break;
                // "-t" becomes "t-t" unless s precedes the hyphen.
                case 11:
                    if (s.Substring(s.IndexOf('-') - 1, 1) != "s")
                        s = Util.StringFunctions.VAHVA + Util.StringFunctions.Korvaa(s, Kpt2[k2].Weak, Kpt2[k2].Strong);
                    break;
                // "-v" becomes "-p" when co is not 3, type is not 28 and no r precedes the hyphen,
                // or whenever type is 45.
                case 13:
                    if ((co != 3 && type != 28 && s.Substring(s.IndexOf('-') - 1, 1) != "r") | type == 45)
                        s = Util.StringFunctions.VAHVA + Util.StringFunctions.Korvaa(s, Kpt2[k2].Weak, Kpt2[k2].Strong);
                    break;
                // The catch-all "-" rule makes no table swap; only VaihtoK pairs for "0g" and then
                // "0G" in lisa, each checked in turn, can change s.
                case 14:
                    string zero2 = null;
                    string strong2 = null;
                    if (Util.StringFunctions.VaihtoK("0g", lisa, ref zero2, ref strong2))
                        s = Util.StringFunctions.VAHVA + Util.StringFunctions.Korvaa(s, zero2, strong2);
                    if (Util.StringFunctions.VaihtoK("0G", lisa, ref zero2, ref strong2))
                        s = Util.StringFunctions.VAHVA + Util.StringFunctions.Korvaa(s, zero2, strong2);
                    break;
                default:
                    s = Util.StringFunctions.VAHVA + Util.StringFunctions.Korvaa(s, Kpt2[k2].Weak, Kpt2[k2].Strong);
                    break;
            }
            return s;
        }

        /// <summary>
        /// Same pipeline around KptB, e.g. "kadu" with type 9 becomes "ka-du", reaches Kpt2 key 12
        /// and has "-d" swapped for "-t".
        /// </summary>
        public static string KptB(string s, long type, long co, string lisa, bool autoHyphenate)
        {
            return FinnishGradation.PoistaTavut(FinnishGradation.KptB(FinnishGradation.PoistaT_1(FinnishGradation.Tavuta(s)), type, co, lisa));
        }
    }

    /// <summary>
    /// Spells digit strings as Finnish number words and splits number words back into known pieces.
    /// </summary>
    internal static class FinnishNumerals
    {
        /// <summary>
        /// Each key is a word piece with its type number and lisa string; GetParts takes the first
        /// key in enumeration order that prefixes the text, and each longer form is listed ahead of
        /// its shorter prefix, e.g. "sataa" before "sata". The single-space key lets
        /// space-separated words split as well.
        /// </summary>
        private static Dictionary<string, NumeralType> _numerals = new Dictionary<string, NumeralType>
			{
				{ "miljardia", new NumeralType( 5, "0x4{a>}" ) },
				{ "miljardi", new NumeralType( 5, null ) },

				{ "miljoonaa", new NumeralType( 10, "0x4{a>}" ) },
				{ "miljoona", new NumeralType( 10, null ) },

				{ "tuhatta", new NumeralType( 46, "0x4{ta>}" ) },
				{ "tuhat", new NumeralType( 46, null ) },

				{ "sataa", new NumeralType( 9, "0x4{a>}" ) },
				{ "sata", new NumeralType( 9, null ) },

				{ "kymmentä", new NumeralType( 32, "0x4{ntä>n}/0g1" ) },
				{ "kymmenen", new NumeralType( 32, "0x4{en>}/0g1" ) },
				{ "toista", new NumeralType( 52, null ) },
				{ "yksi", new NumeralType( 31, null ) },
				{ "kaksi", new NumeralType( 31, null ) },
				{ "kolme", new NumeralType( 8, null ) },
				{ "neljä", new NumeralType( 10, null ) },
				{ "viisi", new NumeralType( 27, null ) },
				{ "kuusi", new NumeralType( 27, null ) },
				{ "seitsemän", new NumeralType( 10, null ) },
				{ "kahdeksan", new NumeralType( 10, null ) },
				{ "yhdeksän", new NumeralType( 10, null ) },
				{ "puoli", new NumeralType( 26, null ) },
				{ "nolla", new NumeralType( 10, null ) },
				{ " ", new NumeralType( 52, null ) },
			};

        /// <summary>
        /// Pairs a type number with the lisa string that GetMultiplierText hands to VaihtoK.
        /// </summary>
        internal class NumeralType
        {
            public NumeralType() { }
            public NumeralType(int type, string lisa)
            {
                Type = type;
                Lisa = lisa;
            }
            public int Type { get; set; }

            public string Lisa { get; set; }
        }

        /// <summary>
        /// A matched piece of a number word; a null nt leaves Type at 0 and Lisa null.
        /// </summary>
        internal class NumeralPart : NumeralType
        {
            public NumeralPart(string text, NumeralType nt)
            {
                if (nt != null)
                {
                    Type = nt.Type;
                    Lisa = nt.Lisa;
                }
                Text = text;
            }
            public string Text { get; set; }

            /// <summary>
            /// Builds one group's multiplier form, e.g. "kaksi" with "tuhatta" gives
            /// "kaksituhatta". For "yksi" the multiplier word is dropped and only Text is kept,
            /// rewritten by the "0x4" pair VaihtoK finds in Lisa.
            /// </summary>
            public string GetMultiplierText(string multiplier)
            {
                if (multiplier == "yksi")
                {
                    var t = Text;
                    var zero = "";
                    var strong = "";
                    if (Util.StringFunctions.VaihtoK("0x4", Lisa, ref zero, ref strong))
                        t = Util.StringFunctions.Korvaa(t, zero, strong);
                    return t;
                }
                return multiplier + Text;
            }
        }

        /// <summary>
        /// Peels off the first matching key and recurses on the rest, e.g. "kaksisataa" gives the
        /// pieces "kaksi" and "sataa"; the filled list comes back once the text is used up.
        /// </summary>
        internal static List<NumeralPart> GetParts(List<NumeralPart> parts, string text)
        {
            if (parts == null) parts = new List<NumeralPart>();
            if (string.IsNullOrEmpty(text))
                return parts;
            var found = false;
            foreach (var numeral in _numerals)
            {
                if (text.StartsWith(numeral.Key))
                {
                    found = true;
                    parts.Add(new NumeralPart(numeral.Key, numeral.Value));
                    text = text.Remove(0, numeral.Key.Length);
                    return GetParts(parts, text);
                }
            }
            // Reaching here means no key prefixed the remaining text; found is false, so the whole
            // result is null and the pieces collected so far are discarded.
            return found ? parts : null;
        }

        /// <summary>
        /// Needs at least two pieces, so a lone word such as "sata" is not a numeral by this test
        /// while "kaksisataa" is.
        /// </summary>
        internal static bool IsNumeral(string text)
        {
            if (string.IsNullOrEmpty(text))
                return false;
            var p = GetParts(null, text);
            return p != null && p.Count > 1;
        }

        /// <summary>
        /// Digit input. A number ending in 10 to 90 (kymmenen, -kymmentä) gives true, and one ending
        /// in 11 to 19 (-toista) false. Otherwise the result is true when the character returned by
        /// NthFromEnd(text, 1) is 1, 4, 5, 7 or 9.
        /// </summary>
        internal static bool GetEndingIsNarrow(string text)
        {
            if (string.IsNullOrEmpty(text))
                return false;
            // Round tens are tested before the teens, so "10" returns true and never reaches the
            // tens[0] == '1' test; "250" gives "50" and true.
            var tens = Util.StringFunctions.Right(text, 2);
            if (tens.Length == 2 && tens[0] != '0' && tens[1] == '0')
                return true;
            if (tens.Length == 2 && tens[0] == '1')
                return false;
            var vowel = Cylazo.LanguageUtils.Common.NthFromEnd(text, 1);
            return "14579".Contains(vowel);
        }

        /// <summary>
        /// Spells one zero-padded three-digit group; the table covers 00 to 19, and a non-digit
        /// character makes a lookup throw KeyNotFoundException. Group "000" gives an empty string,
        /// which NumberToText skips.
        /// </summary>
        private static string TripletToText(string triplet)
        {
            var basicNumbers = new Dictionary<string, string>
				{
					{ "00", "" },
					{ "01", "yksi" },
					{ "02", "kaksi" },
					{ "03", "kolme" },
					{ "04", "neljä" },
					{ "05", "viisi" },
					{ "06", "kuusi" },
					{ "07", "seitsemän" },
					{ "08", "kahdeksan" },
					{ "09", "yhdeksän" },
					{ "10", "kymmenen" },
					{ "11", "yksitoista" },
					{ "12", "kaksitoista" },
					{ "13", "kolmetoista" },
					{ "14", "neljätoista" },
					{ "15", "viisitoista" },
					{ "16", "kuusitoista" },
					{ "17", "seitsemäntoista" },
					{ "18", "kahdeksantoista" },
					{ "19", "yhdeksäntoista" },
				};
            var text = "";
            var v = triplet.Substring(0, 1);
            var m = triplet.Substring(1, 2);
            if (basicNumbers.ContainsKey(m))
                text = basicNumbers[m];
            else
            {
                // Only 20 to 99 get here, since 00 to 19 are in the table: "45" becomes "neljä" +
                // "kymmentä" + "viisi".
                var ones = "0" + triplet.Substring(2, 1);
                text = basicNumbers[ones];
                var tens = "0" + triplet.Substring(1, 1);
                text = basicNumbers[tens] + "kymmentä" + text;
            }
            // Hundreds digit 1 uses "sata" alone, and other digits prefix their word to "sataa",
            // so "245" ends as "kaksisataaneljäkymmentäviisi".
            if (v == "1")
                text = "sata" + text;
            else if (v != "0")
            {
                var hundreds = "0" + triplet.Substring(0, 1);
                text = basicNumbers[hundreds] + "sataa" + text;
            }
            return text;
        }

        /// <summary>
        /// Spells a digit string group by group from the right and joins groups with a multiplier
        /// by a space, e.g. "2500" gives "kaksituhatta viisisataa". Only the exact string "0"
        /// yields "nolla", while "000" gives an empty string. More than twelve digits needs
        /// multipliers[4] and throws ArgumentOutOfRangeException.
        /// </summary>
        internal static string NumberToText(string number)
        {
            if (number == "0")
                return "nolla";
            // Slot 0 is null because the lowest group takes no multiplier; slots 1 to 3 hold the
            // words for the next three groups of three digits.
            var multipliers = new List<NumeralPart>{
				null,
				new NumeralPart( "tuhatta", new NumeralType( 46, "0x4{ta>}" ) ),
                new NumeralPart("miljoonaa", new NumeralType(10, "0x4{a>}")),
                new NumeralPart("miljardia", new NumeralType(5, "0x4{a>}"))
			};
            var text = "";
            var i = 0;
            while (number.Length > 0)
            {
                // The leading group may be shorter than three digits, so it is padded with zeros
                // before spelling.
                var triplet = Util.StringFunctions.Right(number, 3);
                number = number.Substring(0, number.Length - triplet.Length);
                var t = TripletToText(triplet.PadLeft(3, '0'));
                var m = multipliers[i];
                // i advances before the empty-group check, so a zero group still moves the next
                // group on to the right multiplier, e.g. "2000000" gives "kaksimiljoonaa" with a
                // trailing space.
                i++;
                if (t == "")
                    continue;
                if (m == null)
                    text = t + text;
                else
                    text = m.GetMultiplierText(t) + " " + text;
            }
            return text;
        }
    }
}
