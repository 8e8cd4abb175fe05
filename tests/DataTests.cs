/*
 * xUnit tests for the data behind the conjugator: translations, synonyms, sample sentences, books,
 * etymology, cognates and kanji from AdditionalData; the language data readers for resource, STO
 * and XML sources; the Latin glossary; and ResourceReader's images, texts and books. The tests
 * read the embedded sample data, so the expected words and counts follow that data. None of these
 * classes is in the "Language" collection, so xUnit may run them in parallel with it.
 */
using System.Linq;
using System.Xml;
using Cylazo.AdditionalData.Model;
using Cylazo.Conjugator.Util;
using Cylazo.Data;
using Cylazo.Data.Model;
using Cylazo.LanguageUtils.Model;
using Cylazo.LanguageUtils.Model.LanguageFamilies;
using Cylazo.LanguageUtils.Model.Languages;
using Cylazo.Resources;
using Xunit;

namespace Cylazo.Tests
{
    public class AdditionalDataTests
    {
        [Fact]
        public void TranslationsSynonymsAndAntonyms()
        {
            // Translate groups translations under their meaning; an unknown word or an empty
            // source language gives null, not an empty dictionary.
            var translations = TranslationData.Translate("es", "en", "hablar");
            Assert.Equal(new[] { "speak", "talk" }, translations["to communicate with words"]);
            Assert.Equal(new[] { "speak", "orate" }, translations["to give a speech"]);
            Assert.Null(TranslationData.Translate("es", "en", "nada"));
            Assert.Null(TranslationData.Translate("", "en", "hablar"));
            // TranslateNoContext takes all meanings in order and drops the repeated "speak",
            // giving three words.
            Assert.Equal(new[] { "speak", "talk", "orate" }, TranslationData.TranslateNoContext("es", "en", "hablar").Select(t => t.Text));
            // With a word repeated across meanings, that word is the best translation.
            Assert.Equal("speak", TranslationData.GetBestTranslation("es", "en", "hablar"));
            // With no word repeated, an English target gets the meaning's definition.
            Assert.Equal("to communicate with words", TranslationData.GetBestTranslation("fr", "en", "parler"));
            // Synonyms and antonyms come as one group per meaning, hence Single; French parler has
            // none and gives null.
            Assert.Equal(new[] { "conversar", "charlar" }, TranslationData.GetSynonyms("es", "hablar").Single().Value);
            Assert.Equal(new[] { "callar" }, TranslationData.GetAntonyms("es", "hablar").Single().Value);
            Assert.Null(TranslationData.GetSynonyms("fr", "parler"));
        }

        [Fact]
        public void SampleSentencesAndBooks()
        {
            // The key joins the language id and the verb with a tab.
            var sentences = AdditionalData.Model.AdditionalData.GetSampleSentences("core1\thablar");
            Assert.Equal("hablar", sentences.Title);
            Assert.Equal("We will talk tomorrow.", sentences.Items[1].After1);
            Assert.Null(AdditionalData.Model.AdditionalData.GetSampleSentences("core1\tcomer"));
            var book = AdditionalData.Model.AdditionalData.GetBooks("all").Single(b => b.LangId == "core3");
            // A missing edition is null in the tuple, not an empty string.
            Assert.Equal(("Bescherelle", "Hatier", null), (book.Author, book.Publisher, book.Edition));
            // An unknown language filter gives an empty list, while an unknown table gives null.
            Assert.Empty(AdditionalData.Model.AdditionalData.GetBooks("none"));
            Assert.Null(AdditionalData.Model.AdditionalData.GetData("no.such.table", "all"));
        }

        [Fact]
        public void EtymologyNumbersLinesAndAddsReferences()
        {
            // Verbs that reference this one are appended under an h4 heading as
            // [Cylazo:language:verb] links after the etymology text.
            Assert.Equal("From Middle English comen, from Old English cuman, from Proto-Germanic *kwemaną.<h4>Verbs referencing \"come\"</h4>Middle English [Cylazo:core12863407:comen].",
                Etymology.GetEtymology(CylazoLanguages.core20, "come"));
            var kommen = Etymology.GetEtymology(CylazoLanguages.core13, "kommen", "Strong verb.");
            Assert.StartsWith("<b>1.</b> Strong verb.<br>", kommen);
            Assert.Contains("<b>3.</b> From Proto-Germanic *kwemaną, from Proto-Indo-European *gʷem-.<br>", kommen);
            // references fall back to the starred key
            Assert.Equal("<h4>Verbs referencing \"kwemaną\"</h4>English [Cylazo:core20:come], German [Cylazo:core13:kommen], Dutch [Cylazo:core24:komen].",
                Etymology.GetEtymology(CylazoLanguages.core98, "kwemaną"));
            // A verb with neither etymology nor references gives an empty string, not null.
            Assert.Equal("", Etymology.GetEtymology(CylazoLanguages.core1, "nada"));
        }

        [Fact]
        public void CognatesByWordAndByFilter()
        {
            var come = AdditionalData.Model.AdditionalData.GetCognates(CylazoLanguages.core20, "come");
            // The word itself comes first among its cognates.
            Assert.Equal(new[] { "come", "kommen", "komen", "komma" }, come.Select(c => c.Word));
            Assert.Equal("German", come[1].LanguageName);
            Assert.Empty(AdditionalData.Model.AdditionalData.GetCognates(CylazoLanguages.core20, "go"));
            // By family, Cognates holds the groups and Languages maps the enum's int value to a
            // language name.
            var germanic = AdditionalData.Model.AdditionalData.GetCognates(CylazoLanguageFamilies.germanic, CylazoLanguages.core3, 0);
            Assert.Equal(2, germanic.Cognates.Count);
            Assert.Equal("Swedish", germanic.Languages[(int)CylazoLanguages.core19]);
            var french = AdditionalData.Model.AdditionalData.GetCognates(CylazoLanguageFamilies.AllFamilies, CylazoLanguages.core3, 0);
            Assert.Equal("chanter", french.Cognates.Single().Last().Word);
            Assert.Single(AdditionalData.Model.AdditionalData.GetCognates(CylazoLanguageFamilies.AllFamilies, CylazoLanguages.AllLanguages, 1).Cognates);
        }

        [Fact]
        public void KanjiImages()
        {
            // The key is a hex code written as text, and the result is SVG markup; a code with no
            // entry gives null.
            Assert.Contains(">食</text></svg>", AdditionalData.Model.AdditionalData.GetData("kanji", "98DF"));
            Assert.Null(AdditionalData.Model.AdditionalData.GetData("kanji", "0041"));
        }
    }

    public class DataLoadingTests
    {
        [Fact]
        public void ResourceDataOfAnEncryptedLanguageIsEmpty()
        {
            var data = LanguageData.GetData(CylazoLanguages.core1);
            // The data is cached, giving the same instance on a second call, and for core1 it is
            // empty: no verbs, an empty code string and null for a lookup.
            Assert.Same(data, LanguageData.GetData(CylazoLanguages.core1));
            Assert.Empty(data.VerbList);
            Assert.Equal("", data.Gc(1));
            Assert.Null(data.GetDictionaryVerb("hablar", out _));
        }

        [Fact]
        public void BaseStoDataReadsVerbsCodesAndAccents()
        {
            var data = new BaseStoData("core201", true);
            Assert.Equal(new[] { "czytać", "pisać", "robić" }, data.VerbList);
            // Codes are numbered from 1, and a missing number gives null.
            Assert.Equal("1R001[]{ać>am}/", data.GetCode(1));
            Assert.Null(data.GetCode(9));
            // A lookup without diacritics still finds czytać and reports through accentsAdded that
            // accents were added.
            var verb = data.GetDictionaryVerb("czytac", out var accentsAdded);
            Assert.True(accentsAdded);
            Assert.Equal(("czytać", 1), (verb.Verb, verb.Type));
            Assert.Equal(new[] { "pisać" }, data.EquallyConjugated(3, 5));
        }

        [Fact]
        public void BaseXmlDataOnANode()
        {
            var doc = new XmlDocument();
            // A minimal language node: one tense, a code for type 1, a type 2 code that inherits
            // it and then clears tense 1, one verb and one end section item.
            doc.LoadXml("<language><words><verbs><tenses><tense id=\"1\" forms=\"2\">Present</tense></tenses>"
                + "<code><item type=\"1\" tense=\"1\" command=\"clear\" mask=\"10\">%root%%end(1)%</item><item type=\"2\" inherits=\"1\" command=\"clear\" /><item type=\"2\" tense=\"1\" command=\"clear\">x</item></code>"
                + "<items><verb type=\"1\" id=\"7\">go</verb></items></verbs><end><items><item id=\"1\" type=\"1\">es</item></items></end></words></language>");
            var data = new BaseXmlData(doc.DocumentElement);
            Assert.Equal(new[] { "go" }, data.VerbList);
            // A compiled code holds the mask in brackets and find>replace in braces, ended by a
            // slash; the find part is empty here.
            Assert.Equal("1C001[10]{>%root%%end(1)%}/", data.Codes[1]);
            // a clear in the inheriting code drops the inherited commands of that tense
            Assert.Equal("1C001[]{>x}/", data.Codes[2]);
            // Section items are keyed by section name and then by the item's two attributes joined
            // with a dot.
            Assert.Equal("es", data.Section["end"]["1.1"]);
            Assert.Equal(7, ((XmlVerb)data.GetDictionaryVerb("go", out _)).Id);
            string mask = "", find = "", replace = "";
            // VaihtoExt finds the command with the given prefix in a code string and fills mask,
            // find and replace; a prefix not in the code gives false.
            Assert.True(data.VaihtoExt("1C001", data.Codes[1], ref mask, ref find, ref replace));
            Assert.Equal(("10", "", "%root%%end(1)%"), (mask, find, replace));
            Assert.False(data.VaihtoExt("1A001", data.Codes[1], ref mask, ref find, ref replace));
        }

        [Fact]
        public void LatinGlossary()
        {
            Assert.Equal("to love", LatinData.GetGlossaryLookup("amare"));
            // Unknown and empty words both give null.
            Assert.Null(LatinData.GetGlossaryLookup("xyz"));
            Assert.Null(LatinData.GetGlossaryLookup(""));
        }
    }

    public class ResourceReaderTests
    {
        [Fact]
        public void ImagesFallBackToUnknown()
        {
            var reader = ResourceReader.Instance;
            // The sample flag is one pixel wide; an unknown flag still gives an image, while an
            // unknown map gives null.
            Assert.Equal(1, reader.GetFlag("Spain.png").Width);
            Assert.NotNull(reader.GetFlag("Atlantis.png"));
            Assert.NotNull(reader.GetFlag64("Spain.png"));
            Assert.NotNull(reader.GetMap("Spain2"));
            Assert.Null(reader.GetMap("Atlantis"));
        }

        [Fact]
        public void TextsTemplatesAndBooks()
        {
            var reader = ResourceReader.Instance;
            Assert.Contains("{0}", reader.GetText("verb_template.html"));
            // A missing text gives null, as does a book for a language that has none; a book is
            // its "verbs" root element.
            Assert.Null(reader.GetText("none.html"));
            Assert.Contains("<!--conjugue=table-->", reader.GetVerbTemplate("sto.html"));
            Assert.Equal("verbs", reader.GetBookXML("core1").Name);
            Assert.Equal("comer", reader.GetBookXML("core1").SelectNodes("./verb")[1].InnerText);
            Assert.Null(reader.GetBookXML("core2"));
            Assert.Contains("Cylazo.Resources.Maps.spain.png", reader.ResourceNames);
            Assert.NotNull(reader.GetStream("Cylazo.Resources.Book.core1.xml"));
        }
    }
}
