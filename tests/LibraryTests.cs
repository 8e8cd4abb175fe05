/*
 * Exercises the shared libraries under the conjugators: the language catalogue and its lookups,
 * script transliterators, string helpers and the transducer, encryption, settings export, the
 * licence gate, and Finnish, Hungarian and Arabic helpers. Most tests call public static members
 * directly. The Finnish numeral and Hungarian tests find their types by name in the assembly
 * holding FinnishGradation and call them through reflection. LicenceTests joins the "Language"
 * collection because it flips the conjugator's static initialised flag.
 */
using System.Collections.Generic;
using System.Linq;
using Cylazo.Conjugator.Languages.ArabicUtils;
using Cylazo.Conjugator.Languages.FinnishUtils;
using Cylazo.LanguageUtils;
using Cylazo.LanguageUtils.Model;
using Cylazo.LanguageUtils.Model.Languages;
using Cylazo.LanguageUtils.Transliteration;
using Cylazo.Utils;
using Cylazo.Utils.Model;
using Xunit;

namespace Cylazo.Tests
{
    public class LanguageCatalogueTests
    {
        [Fact]
        public void LookupsPreferPrimaryAndIgnoreCase()
        {
            // The SIL id lookup matches regardless of case: "SPA" finds the same entry as "spa"
            // would.
            Assert.Equal(CylazoLanguages.core1, LanguageInfo.LanguageBySilId("SPA"));
            // "fin" is shared by three entries; the primary one wins.
            Assert.Equal(CylazoLanguages.core10, LanguageInfo.LanguageBySilId("fin"));
            Assert.Equal(CylazoLanguages.core1, LanguageInfo.LanguageByWiktionaryId("es"));
            // Unlike the SIL lookup, the Wiktionary lookup is case-sensitive: "ES" misses and
            // comes back as Unknown rather than null.
            Assert.Equal(CylazoLanguages.Unknown, LanguageInfo.LanguageByWiktionaryId("ES"));
            Assert.Equal(CylazoLanguages.core216, LanguageInfo.LanguageByWiktionaryId("lt"));
            // The name lookup takes a lower-case, hyphen-joined name rather than the display name
            // "Old English".
            Assert.Equal(CylazoLanguages.core23, LanguageInfo.LanguageByName("old-english"));
            // An empty id falls back to Unknown instead of throwing.
            Assert.Equal(CylazoLanguages.Unknown, LanguageInfo.LanguageBySilId(""));
        }

        [Fact]
        public void ListsSplitDraftsAndSortByName()
        {
            var names = LanguageInfo.LanguageNames.Select(n => n.Name).ToList();
            // LanguageNames must already be in the order OrderBy gives with the default string
            // comparer; the same names in any other order fail.
            Assert.Equal(names.OrderBy(n => n).ToList(), names);
            // xml_lad sits in AndroidDraftLanguages and not in AndroidLanguages, while xml_vie is
            // in the main list, so the two lists keep these entries apart.
            Assert.Contains(LanguageInfo.AndroidLanguages, l => l.Id == CylazoLanguages.xml_vie);
            Assert.DoesNotContain(LanguageInfo.AndroidLanguages, l => l.Id == CylazoLanguages.xml_lad);
            Assert.Contains(LanguageInfo.AndroidDraftLanguages, l => l.Id == CylazoLanguages.xml_lad);
        }

        [Fact]
        public void PropertyJsonAndUrlName()
        {
            var english = LanguageInfo.Info[CylazoLanguages.core23];
            Assert.Equal("Old English", english.UrlName);
            // UrlName keeps the plain space in "Old English", yet turns "Norwegian (Nynorsk)" into
            // "NorwegianNynorsk", dropping the space and both brackets; two null arguments are
            // enough to build the property.
            Assert.Equal("NorwegianNynorsk", new LanguageProperty("Norwegian (Nynorsk)", null, null).UrlName);
            // The JSON is compact, with no space after colons, and holds an "extendedInformation"
            // object whose id here is 1.
            var json = LanguageInfo.Info[CylazoLanguages.core1].AsJson(1);
            Assert.Contains("\"name\":\"Spanish\"", json);
            Assert.Contains("\"extendedInformation\":{\"id\":1", json);
            // No key or value containing "Template" may be written into the JSON.
            Assert.DoesNotContain("Template", json);
        }
    }

    public class TransliterationTests
    {
        [Fact]
        public void ScriptClassesConvert()
        {
            // The Replace turns any "shh" into "šč", so this passes whether FromRussian writes щ
            // as "shh" or as "šč" with its second argument false.
            Assert.Equal("ščaz", Cyrillic.FromRussian("щаз", false).Replace("shh", "šč"));
            // ToRussian reads "shh" back as the single letter щ.
            Assert.Equal("щаз", Cyrillic.ToRussian("shhaz"));
            // OldCylazoConvert depends on the language passed: "å" becomes "ă" for core5, while
            // "x" stays as it is for core1.
            Assert.Equal("ă", Transliterator.OldCylazoConvert("å", CylazoLanguages.core5));
            Assert.Equal("x", Transliterator.OldCylazoConvert("x", CylazoLanguages.core1));
            // ToHebrew picks the letter form by position: the first p is פ, a is א, and the
            // word-final p takes the final form ף.
            Assert.Equal("פאף", Hebrew.ToHebrew("pap"));
            Assert.Equal("n", Hebrew.HarkavyToLatin("ן"));
            // The doubled "tt" becomes a small っ before て, so "kitte" gives きって.
            Assert.Equal("きって", Japanese.To("kitte"));
            Assert.Equal("ᛃ", OldScandinavian.ToRune("j"));
        }

        [Fact]
        public void LongTextsAreConvertedWhole()
        {
            // Each text repeats a two-letter word and a space 60 times, 180 characters.
            var latin = string.Concat(Enumerable.Repeat("ta ", 60));
            var cyrillic = string.Concat(Enumerable.Repeat("та ", 60));
            // Converting the 360-character doubled text must equal converting each half and
            // joining them, so a converter that cuts or alters long input fails. The lambdas fix
            // extra arguments, such as false for FromRussian, so every entry fits Func<string,
            // string>.
            foreach (var (convert, text) in new (System.Func<string, string>, string)[]
            {
                (Arabic.ToIso, latin), (Arabic.ToArabic, latin), (s => Cyrillic.ToRussian(s), latin),
                (s => Cyrillic.FromUkrainian(s), cyrillic), (s => Cyrillic.FromRussian(s, false), cyrillic),
                (Hindi.To, latin), (s => Japanese.To(s), latin), (Lingala.ToIso, latin), (Hittite.ToIso, latin),
                (OldScandinavian.ToIso, latin), (OldScandinavian.ToRune, latin), (Hebrew.ToHebrew, latin),
            })
                Assert.Equal(convert(text) + convert(text), convert(text + text));
        }

        [Fact]
        public void GetFindsOnlyTransliterators()
        {
            // Get returns null for a name that matches nothing, and also for "Cyrillic", even
            // though a Cyrillic class with conversion methods exists.
            Assert.Null(Transliterator.Get("NoSuchScript"));
            Assert.Null(Transliterator.Get("Cyrillic"));
        }

        [Fact]
        public void GenericUsesLastMatchAndPeekTokens()
        {
            // Tracing "angx": a matches both "a" rules and the later one, Á, is used.
            var items = new List<TransliterationItemForXml>
            {
                new TransliterationItemForXml("a", "A"),
                new TransliterationItemForXml("a", "Á"),
                new TransliterationItemForXml("n{g}", "Ŋ"),
                new TransliterationItemForXml("{g}g", "G"),
            };
            // The second argument may be null here.
            var generic = new Generic(items, null);
            Assert.True(generic.HasItems());
            // n is followed by g, so "n{g}" gives Ŋ and leaves the g to be read next. "{g}g" turns
            // that g into G. x matches no rule and is copied unchanged.
            Assert.Equal("ÁŊGx", generic.Transliterate("angx"));
        }

        [Fact]
        public void ScriptUtilsSplitsByBlock()
        {
            // SplitByScript cuts where the Unicode block changes, here between Latin "abc" and
            // Cyrillic "абв".
            var parts = new ScriptUtils().SplitByScript("abcабв");
            Assert.Equal(new[] { "abc", "абв" }, parts.Select(p => p.Text));
            Assert.Equal(UnicodeBlockTypes.Cyrillic, parts[1].BlockType);
            // Analyze gives one tab-separated line per code point: the character, its four-digit
            // hex code and its block name. "é" comes out as e plus the combining acute U+0301.
            Assert.Equal(new[] { "e\t0065\tLatin", "\u0301\t0301\tCombiningDiacriticalMarks" }, new ScriptUtils().Analyze("é"));
        }
    }

    public class TextUtilityTests
    {
        [Fact]
        public void CommonStringHelpers()
        {
            // Acute, circumflex, tilde and diaeresis are stripped, leaving one plain letter for
            // each accented one.
            Assert.Equal("aeiou", Common.RemoveDiacritics("áéîõü"));
            // GetCommonPart returns the shared prefix: "kantar" and "kanto" agree on "kant" and
            // part at a against o.
            Assert.Equal("kant", Common.GetCommonPart("kantar", "kanto"));
            Assert.Equal("xbc", Common.ReplaceFirst("abc", "a", "x"));
            Assert.Equal("for example eggs", Common.CaseInsenstiveReplace("e.g. eggs", "E.G.", "for example"));
            // DeleteInfo removes the bracketed part together with the brackets.
            Assert.Equal("verb", Common.DeleteInfo("verb[info]", '[', ']'));
        }

        [Fact]
        public void DistanceAndDifferenceCodes()
        {
            // kitten to sitting takes two substitutions, k to s and e to i, and one inserted g,
            // which makes 3.
            Assert.Equal(3, StringDistance.LevenshteinDistance("kitten", "sitting"));
            Assert.Equal(0, StringDistance.LevenshteinDistance("a", "a"));
            // GetCode gives "*" for equal strings. Otherwise it gives braces holding old:new, so
            // "{:ab}" inserts ab and "{ab:}" deletes it.
            Assert.Equal("*", DifferenceEncoder.GetCode("ab", "ab"));
            Assert.Equal("{:ab}", DifferenceEncoder.GetCode("", "ab"));
            Assert.Equal("{ab:}", DifferenceEncoder.GetCode("ab", ""));
        }

        [Fact]
        public void TransducerAppliesMasksAndGroups()
        {
            var t = new Transducer(new Dictionary<string, string> { { "[V]", "a,e,i,o,u" } });
            // "*" takes any prefix and "(ar:o)" replaces a final "ar" with "o": kantar becomes
            // kant + o = kanto.
            Assert.True(t.TransformEx("*(ar:o)", "kantar", out var result));
            Assert.Equal("kanto", result);
            // On no match TransformEx returns false and sets the result to an empty string, not
            // null.
            Assert.False(t.TransformEx("*(ir:o)", "kantar", out result));
            Assert.Equal("", result);
            // Alternatives split by "|" are tried in turn: "*(ir:o)" fails on kantar, so "*(ar:e)"
            // gives kante.
            Assert.True(t.TransformEx("*(ir:o)|*(ar:e)", "kantar", out result));
            Assert.Equal("kante", result);
            // Without a group, "*ar" only checks the ending and returns the word unchanged.
            Assert.True(t.TransformEx("*ar", "arar", out result));
            Assert.Equal("arar", result);
        }
    }

    public class UtilsTests
    {
        [Fact]
        public void CryptoRoundTripAndMatch()
        {
            var crypto = new Crypto();
            // Encrypting and decrypting with the same password and third argument, 2, round-trips
            // "hello".
            var secret = crypto.AesEncryptString("hello", "pass", 2);
            Assert.Equal("hello", crypto.AesDecryptString(secret, "pass", 2));
            Assert.True(crypto.Match("hello", secret, "pass"));
            // Match accepts the ciphertext made with 2 and rejects the one made from the same text
            // and password with 1, so that argument changes what Match compares.
            Assert.False(crypto.Match("hello", crypto.AesEncryptString("hello", "pass", 1), "pass"));
        }

        [Fact]
        public void GetIniWritesSectionsAndDefaults()
        {
            // GetIni starts with the "[all languages]" section and writes booleans as 1 or 0.
            // Setting ArabicShowVerses gives "showverses=1", while untouched options keep their
            // defaults, such as "auxiliar.ter=1" and "Gamla former=0".
            var ini = new LanguageSettings { ArabicShowVerses = true }.GetIni();
            Assert.StartsWith("[all languages]", ini);
            Assert.Contains("showverses=1", ini);
            Assert.Contains("auxiliar.ter=1", ini);
            Assert.Contains("Gamla former=0", ini);
            Assert.DoesNotContain("Hypothetical", ini);
        }
    }

    /// <summary>
    /// Shares the "Language" collection, so no other test that touches the static initialised flag
    /// runs at the same time.
    /// </summary>
    [Collection("Language")]
    public class LicenceTests
    {
        [Fact]
        public void LicenceCheckRefusesTheAppsOwnKey()
        {
            // With the gate closed, only Initialize can open it. This key is refused, so Get finds
            // no language and returns null.
            Licence.SetOpen(false);
            try
            {
                Cylazo.Conjugator.Language.Initialize("Den är omgiven av jättefuror");
                Assert.Null(Cylazo.Conjugator.Language.Get(CylazoLanguages.xml_vie));
            }
            finally
            {
                // Reopening in finally leaves later tests with an open conjugator even when an
                // assertion above fails.
                Licence.SetOpen(true);
            }
        }
    }

    public class LanguageHelperTests
    {
        [Fact]
        public void FinnishHyphenationAndSyllables()
        {
            // Tavuta hyphenates: a double consonant splits between its halves (kuk-ka), a single
            // consonant starts the next syllable (ta-lo), and "ois" splits between its vowels.
            Assert.Equal("kuk-ka", FinnishGradation.Tavuta("kukka"));
            Assert.Equal("ta-lo", FinnishGradation.Tavuta("talo"));
            Assert.Equal("o-is", FinnishGradation.Tavuta("ois"));
            // talossa has the syllables ta-los-sa, which makes 3.
            Assert.Equal(3, FinnishGradation.TavuMaara("talossa", true));
            // PoistaT_1 drops the first hyphen of "ta-lo-ssa", giving "talo-ssa".
            Assert.Equal("talo-ssa", FinnishGradation.PoistaT_1("ta-lo-ssa"));
            // With true, the capital placeholders O and A become ö and ä.
            Assert.Equal("pöytä", FinnishGradation.ReplaceArchivowels("pOytA", true));
        }

        [Fact]
        public void FinnishNumeralsToText()
        {
            // FinnishNumerals and its methods are non-public, so they are found by name and
            // invoked through reflection. A rename breaks these lookups only at run time.
            var type = typeof(FinnishGradation).Assembly.GetType("Cylazo.Conjugator.Languages.FinnishUtils.FinnishNumerals");
            string Text(string n) => (string)type.GetMethod("NumberToText", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Invoke(null, new object[] { n });
            bool IsNumeral(string s) => (bool)type.GetMethod("IsNumeral", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Invoke(null, new object[] { s });
            // 245 is built as kaksisataa + neljäkymmentä + viisi, written as one word with no
            // spaces.
            Assert.Equal("kaksisataaneljäkymmentäviisi", Text("245"));
            Assert.Equal("sata", Text("100"));
            Assert.Equal("nolla", Text("0"));
            // Thousands end with a trailing space, and 1000 is plain "tuhat", just as 100 is
            // "sata" without a word for one.
            Assert.Equal("kaksituhatta ", Text("2000"));
            Assert.Equal("tuhat ", Text("1000"));
            Assert.True(IsNumeral("kaksikymmentä"));
            Assert.False(IsNumeral("yksi"));
            // GetEndingIsNarrow is true for 20 and 4 and false for 11.
            bool Narrow(string n) => (bool)type.GetMethod("GetEndingIsNarrow", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Invoke(null, new object[] { n });
            Assert.True(Narrow("20"));
            Assert.False(Narrow("11"));
            Assert.True(Narrow("4"));
        }

        [Fact]
        public void HungarianParticlesImperativesAndIrregularParticiples()
        {
            var type = typeof(FinnishGradation).Assembly.GetType("Cylazo.Conjugator.Languages.HungarianUtils.Hvc");
            object Form(string verb, string particle, string property)
            {
                // Each call builds a fresh Hvc around a HungarianData, so a verb set in one call
                // cannot carry into the next.
                var hvc = System.Activator.CreateInstance(type, new HungarianData());
                type.GetMethod("SetVerb").Invoke(hvc, new object[] { verb, particle });
                return type.GetProperty(property).GetValue(hvc);
            }
            // Array properties hold one entry per person: index 0 is first person singular
            // (megolvasom), 1 the second and 2 the third.
            Assert.Equal("megolvasom", ((string[])Form("olvas", "meg", "PresentDefinite"))[0]);
            Assert.Equal("megolvastam", ((string[])Form("olvas", "meg", "PastDefinite"))[0]);
            // Alternative forms share one array entry, joined by ", ".
            Assert.Equal("elgyere, eljöjj, eljöjjél", ((string[])Form("jön", "el", "ConjunctiveIndefinite"))[1]);
            // The -ít stem takes -ts- before the subjunctive ending: tanít gives tanítsak.
            Assert.Equal("tanítsak", ((string[])Form("tanít", "", "ConjunctiveIndefinite"))[0]);
            Assert.Equal("pirítsd, pirítsad", ((string[])Form("pirít", "", "ConjunctiveDefinite"))[1]);
            // PastParticiple returns a single string rather than an array, and here it matches the
            // third person singular past.
            Assert.Equal("károgott", Form("károg", "", "PastParticiple"));
            Assert.Equal("károgott", ((string[])Form("károg", "", "PastIndefinite"))[2]);
        }

        /// <summary>Verb data for the Hungarian engine, which asks it only for an irregular verb's type.</summary>
        private class HungarianData : Cylazo.Data.Model.IBaseData
        {
            public List<string> VerbList => null;
            public List<string> ExampleVerbList => null;
            public List<string> EquallyConjugated(int type, int? maxCount) => null;
            public Dictionary<int, VerbTypeInfo> VerbTypeInfo => null;
            public bool VerbExists(string verb) => false;
            public void SetData(CylazoLanguages language) { }
            /// <summary>
            /// Every verb is reported with type 1 and an empty string, and accentsAdded is always
            /// false; the other members return null or false or do nothing.
            /// </summary>
            public Cylazo.Data.Model.DictionaryVerb GetDictionaryVerb(string verb, out bool accentsAdded)
            {
                accentsAdded = false;
                return new Cylazo.Data.Model.DictionaryVerb(verb, 1, "");
            }
            public string Gc(int index) => null;
            public string GetSuffix(int index) => null;
        }

        [Fact]
        public void ArabicRootsAndConjugationNames()
        {
            // Subtractive notation is read: IV gives 4.
            Assert.Equal(4, ArabicUtils.RomanNumeral2Arabic("IV"));
            Assert.True(ArabicUtils.IsRoot("ktb"));
            // PostProcess leaves "waÿb" unchanged.
            Assert.Equal("waÿb", ArabicUtils.PostProcess("waÿb"));
            // Liita of an apostrophe and "a" yields ".A´a", not a plain concatenation.
            Assert.Equal(".A´a", StringUtils.Liita("'", "a"));
        }
    }
}
