/*
 * Tests the morphology lookup that maps inflected forms back to infinitives, its JSON, PHP-array
 * and Android outputs, the helpers that strip reflexives, and the verb taggers. The class joins
 * the "Language" collection, and its constructor opens the licence gate; xUnit builds a new
 * instance for every test, so every test starts open. Most forms come from the xml_lad data.
 */
using System.Linq;
using Cylazo.Conjugator.Model;
using Cylazo.LanguageUtils.Model.Languages;
using Cylazo.Morphology;
using Xunit;

namespace Cylazo.Tests
{
    [Collection("Language")]
    public class MorphologyTests
    {
        public MorphologyTests()
        {
            Licence.SetOpen(true);
        }

        [Fact]
        public void ResultsForOneLanguageAndForAll()
        {
            var data = new MorphologyData();
            var komian = data.GetResults(CylazoLanguages.xml_lad, "komian", null);
            Assert.Equal(new[] { "komer" }, komian.Select(r => r.Verb));
            // An inflected form carries type 3, while an infinitive found as itself carries 0.
            Assert.Equal(3, komian[0].Type);
            // With Unknown, the lookup is not limited to one language and still finds avlar.
            Assert.Equal(new[] { "avlar" }, data.GetResults(CylazoLanguages.Unknown, "avlo", null).Select(r => r.Verb));
            Assert.Equal("[{\"id\":\"lad\",\"type\":3,\"verb\":\"bivir\"}]", data.GetResultsJson(CylazoLanguages.xml_lad, "bivimos"));
            // The PHP output uses the numeric id 8779 where the JSON uses "lad", and no match
            // gives "array ();".
            Assert.Equal("array (array(\"id\"=>8779, \"type\"=>3, \"verb\"=>\"kantar\"));", data.GetResultsPhp(CylazoLanguages.xml_lad, "kantava"));
            Assert.Equal("array ();", data.GetResultsPhp(CylazoLanguages.xml_lad, "xyz"));
        }

        [Fact]
        public void AndroidResultsSkipSentinels()
        {
            var data = new MorphologyData();
            Assert.Equal("partir", data.GetResultsAndroid(CylazoLanguages.xml_lad, "partimos").Single().Verb);
            // GetResultsAndroid returns nothing for Unknown and Invariant instead of searching all
            // languages.
            Assert.Empty(data.GetResultsAndroid(CylazoLanguages.Unknown, "partimos"));
            Assert.Empty(data.GetResultsAndroid(CylazoLanguages.Invariant, "partimos"));
        }

        [Fact]
        public void HitsFollowInfinitivesFormsAndTenseFilter()
        {
            var data = new MorphologyData();
            // an infinitive is found as itself
            Assert.Equal(0, data.GetResults(CylazoLanguages.xml_lad, "bailar", null).Single().Type);
            // the tense filter keeps only the named form
            Assert.Single(data.GetResults(CylazoLanguages.xml_lad, "avlava", "2.2"));
            Assert.Empty(data.GetResults(CylazoLanguages.xml_lad, "avlava", "1.0"));
            // forms of unknown verbs (here "yar") and of no verb are no hits
            Assert.Empty(data.GetResults(CylazoLanguages.xml_lad, "yo", null));
            // core1 gives no hit for "hablo" here.
            Assert.Empty(data.GetResults(CylazoLanguages.core1, "hablo", null));
        }

        [Fact]
        public void MorphoEntryPoints()
        {
            var morpho = new Morpho();
            // Spaces around the word and its capital letter are ignored: " Aprendemos " still
            // finds aprender.
            Assert.Equal("[{\"id\":\"lad\",\"type\":3,\"verb\":\"aprender\"}]", morpho.GetMorpho(CylazoLanguages.xml_lad, " Aprendemos "));
            Assert.Contains("array(\"id\"=>8779", morpho.GetMorphoPhp(CylazoLanguages.xml_lad, "subes"));
            Assert.Contains("{\"id\":8779,\"langid\":\"lad\",\"language\":\"Ladino\"}", morpho.GetMorphoLanguages());
            // MorphoChange returns these words unchanged for both languages.
            Assert.Equal("hable", morpho.MorphoChange(CylazoLanguages.core1, "hable"));
            Assert.Equal("avle", morpho.MorphoChange(CylazoLanguages.xml_lad, "avle"));
        }

        [Fact]
        public void MorphoHelpersChangeAndRemove()
        {
            // The German changer drops the "ge" prefix, so gegangen gives gangen.
            Assert.Equal("gangen", new GermanMorphoHelper().MorphoChanger("gegangen"));
            Assert.Equal("freuen", new GermanMorphoHelper().ReflexiveRemover("sich freuen"));
            // Only "sich" as a separate word is removed, so "sichern" stays whole.
            Assert.Equal("sichern", new GermanMorphoHelper().ReflexiveRemover("sichern"));
            Assert.Equal("lavar", new SpanishMorphoHelper().ReflexiveRemover("lavarse"));
            // Portuguese strips only the hyphenated "-se", while Italian turns "lavarsi" into
            // "lavare".
            Assert.Equal("lavar", new PortugueseMorphoHelper().ReflexiveRemover("lavar-se"));
            Assert.Equal("lavarse", new PortugueseMorphoHelper().ReflexiveRemover("lavarse"));
            Assert.Equal("lavare", new ItalianMorphoHelper().ReflexiveRemover("lavarsi"));
            Assert.Null(new MorphoHelper().Transliteration(null, "x"));
        }

        [Fact]
        public void TaggerMarksVerbsInText()
        {
            // Blank lines split the text into paragraphs. Each found verb becomes a link with its
            // infinitive in the title, and the output uses CRLF, which the Replace below turns
            // into LF before comparing.
            var tagger = new VerbTagger(CylazoLanguages.xml_lad, "Yo avlo ladino.\r\n\r\nEyos komian pan.", null);
            tagger.Process();
            Assert.Equal("<div class=\"taggedtext\"><p>Yo <a href=\"/webverbix/go.php?D1=8779&T1=avlar\" title=\"Verb infinitive: avlar\">avlo</a> ladino.\n</p>\n<p>Eyos <a href=\"/webverbix/go.php?D1=8779&T1=komer\" title=\"Verb infinitive: komer\">komian</a> pan.\n</p>\n</div>",
                tagger.Output.Replace("\r\n", "\n"));
            // The third argument is a newline-separated list of words to skip. "ten" is in it, so
            // it comes out untagged.
            var skipped = new VerbTagger(CylazoLanguages.xml_lad, "ten", "zero\none\ntwo\nthree\nfour\nfive\nsix\nseven\neight\nnine\nten");
            skipped.Process();
            Assert.StartsWith("<div class=\"taggedtext\"><p>ten", skipped.Output);
        }

        [Fact]
        public void TaggerBySentenceKeepsSkippedWords()
        {
            // ProcessBySentence splits at . and !, giving two sentences.
            var sentences = new VerbTagger(CylazoLanguages.xml_lad, "Yo avlo. Mozos bivimos aki!", "bivimos").ProcessBySentence();
            Assert.Equal(2, sentences.Count);
            var avlo = sentences[0].Tokens[1];
            // A verb token gets tag V, its infinitive as lemma and the form id "1.2", and
            // punctuation is tagged F.
            Assert.Equal(("V", "avlar", "1.2"), (avlo.Tag, avlo.Lemma, avlo.Id));
            Assert.Equal("F", sentences[0].Tokens[2].Tag);
            // The skipped word keeps its form but is tagged X.
            Assert.Equal(("X", "bivimos"), (sentences[1].Tokens[1].Tag, sentences[1].Tokens[1].Form));
            // Runs of spaces yield no empty tokens: "a   b" gives just a and b.
            Assert.Equal(new[] { "a", "b" }, new LanguageUtils.Model.SentenceTokenizer(null).GetSentence(1, "a   b").Tokens.Select(t => t.Form));
        }

        [Fact]
        public void AsyncTaggerNumbersPupilMode()
        {
            var text = new AsyncVerbTagger().GetTaggedText(CylazoLanguages.xml_lad, "kantas i bailas", null, TaggerModeEnum.Pupil, TaggerNumberingEnum.Numbers);
            // Pupil mode with Numbers puts a numbered blank in place of each verb and then its
            // infinitive in italics.
            Assert.Contains("(1.) ____________ (<i>kantar</i>) i (2.) ____________ (<i>bailar</i>)", text);
        }
    }
}
