/*
 * xUnit tests of the conjugation engine: Language.Get caching, ConjugatorThread's calls for one
 * verb, a list of verbs and verbs with chosen tenses, the output formats of a conjugated verb,
 * engine commands checked on sample verbs, and the rules used for unknown verbs. The constructor
 * opens the licence, and as xUnit builds a new instance for each test, every test starts with it
 * open. Forms conjugates one tense and gives it as text, each form followed by a slash, or null
 * when that tense is missing. The class shares the "Language" collection with the other language
 * tests, so they don't run in parallel.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Cylazo.Conjugator;
using Cylazo.Conjugator.Languages;
using Cylazo.Conjugator.Model;
using Cylazo.Conjugator.Util;
using Cylazo.LanguageUtils.Model.Languages;
using Xunit;

namespace Cylazo.Tests
{
    [Collection("Language")]
    public class ConjugationTests
    {
        private const int Vietnamese = (int)CylazoLanguages.xml_vie;
        private const int Ladino = (int)CylazoLanguages.xml_lad;

        public ConjugationTests()
        {
            Licence.SetOpen(true);
        }

        internal static string Forms(int language, string verb, int tense)
        {
            // TenseById may give null, so ?. turns a missing tense into a null result instead of
            // an exception.
            return new ConjugatorThread().Conjugate(language, verb, tense, null).TenseById(tense)?.AsText(true);
        }

        [Fact]
        public void GetCreatesTheXmlLanguageOnce()
        {
            var language = Language.Get(CylazoLanguages.xml_vie);
            Assert.IsType<XmlLanguage>(language);
            // Get takes the enum or its int value and gives the same cached instance both ways.
            Assert.Same(language, Language.Get(Vietnamese));
            Assert.Contains("<!--conjugue=5-->", language.Info.TemplateHtml);
            Assert.Null(Language.Get(CylazoLanguages.Unknown));
        }

        [Fact]
        public void ConjugateOneVerb()
        {
            var verb = new ConjugatorThread().Conjugate(Vietnamese, "ăn", null, 3);
            Assert.True(verb.Exists);
            Assert.Equal("đã ăn/", verb.TenseById(2).AsText(true));
            Assert.Equal(3, verb.EquallyConjugatedVerbs.Count);
            // core1 gives null instead of a verb; DataLoadingTests shows its resource data has no
            // verbs.
            Assert.Null(new ConjugatorThread().Conjugate((int)CylazoLanguages.core1, "hablar", null, null));
        }

        [Fact]
        public void ConjugateManyVerbs()
        {
            var thread = new ConjugatorThread();
            // The list call keeps the input order in its result.
            var list = thread.Conjugate(Ladino, new List<string> { "avlar", "komer" }, 1);
            Assert.Equal(new[] { "avlar", "komer" }, list.Select(v => v.Verb));
            Assert.Equal("komo/komes/kome/komemos/komesh/komen/", list[1].TenseById(1).AsText(true));
            // Tenses are asked for per verb and keyed by id string in the result; tense 1, not
            // asked for, is absent.
            var byTenses = thread.Conjugate(Ladino, new Dictionary<string, string[]> { { "bivir", new[] { "2.V1", "2" } } });
            Assert.Equal("bivia/bivias/bivia/biviamos/biviash/bivian/", byTenses["bivir"].Tenses["2"].AsText(true));
            Assert.False(byTenses["bivir"].Tenses.ContainsKey("1"));
            // The list holds kantar twice, and with the extra true argument the result is read by
            // verb name.
            var dictionary = thread.Conjugate(Ladino, new List<string> { "kantar", "kantar" }, 3, true);
            Assert.Equal("kantado/", dictionary["kantar"].TenseById(3).AsText(true));
            // An empty verb list gives null, not an empty result.
            Assert.Null(thread.Conjugate(Ladino, new List<string>(), null));
        }

        [Fact]
        public void ResultsKeepTheirVerbAfterLaterCalls()
        {
            var thread = new ConjugatorThread();
            var avlar = thread.Conjugate(Ladino, "avlar", 1, null);
            thread.Conjugate(Ladino, "komer", 1, null);
            // avlar's tense is read only after komer was conjugated on the same thread object, so
            // this fails if a later call overwrites an earlier result.
            Assert.Equal("avlava/avlavas/avlava/avlavamos/avlavash/avlavan/", avlar.TenseById(2).AsText(true));
        }

        [Fact]
        public void AsyncGetSerializesOnTheLanguage()
        {
            var language = Language.Get(CylazoLanguages.xml_lad);
            var safe = language.AsyncGet();
            // AsyncGet gives one wrapper per language, so every caller shares it.
            Assert.Same(safe, language.AsyncGet());
            // Eight parallel calls alternate two verbs; each result must begin with its own verb's
            // first two letters, which a result mixed with another call's verb would not.
            var verbs = Enumerable.Range(0, 8).AsParallel().Select(i => safe.Conjugate(i % 2 == 0 ? "avlar" : "komer", 1, null)).ToList();
            Assert.All(verbs, v => Assert.StartsWith(v.Verb.Substring(0, 2), v.TenseById(1).AsText(true)));
        }

        [Fact]
        public void LanguageXmlReadsAFile()
        {
            var path = Path.GetTempFileName();
            // The Ladino XML is copied from Cylazo.Data's embedded resources into a temp file, as
            // LanguageXml reads from a path.
            using (var stream = typeof(Cylazo.Data.Model.BaseXmlData).Assembly.GetManifestResourceStream("Cylazo.Data.Xml.ladino.xml"))
            using (var file = File.Create(path))
                stream.CopyTo(file);
            var xml = new LanguageXml(path);
            var ladino = xml.LanguageNodes[1];
            Assert.Equal("Ladino", ladino.Name);
            Assert.Equal(9, ladino.VerbCount);
            ladino.SetVerb("bailar");
            Assert.Equal("bailado/", ladino.Sana.TenseById(3).AsText(true));
            File.WriteAllText(path, File.ReadAllText(path).Replace("<file heuristic=\"yes\" />", ""));
            // Ladino is node 1 before and node 0 after the heuristic file element is removed, so
            // that element was read as the first node.
            Assert.Equal("Ladino", new LanguageXml(path).LanguageNodes[0].Name);
        }

        [Fact]
        public void ConjugatedVerbOutputs()
        {
            var verb = new ConjugatorThread().Conjugate(Vietnamese, "đi", null, null);
            // With a tense type, AsText prefixes each tense with its id and a colon, as "2:đã
            // đi/".
            Assert.Contains("2:đã đi/", verb.AsText(TenseType.simple, true));
            // Array ids join tense and form with a dot, as "5.0".
            Assert.Contains(verb.AsArray(TenseType.simple, true), c => c.Id == "5.0" && c.Text == "hãy đi đi");
            Assert.Equal(new[] { "đi" }, verb.AsStringList(TenseType.simple, true, true));
            var tagged = verb.AsTaggedArray("đi", TenseType.simple, true, out var names);
            Assert.Contains("đi\tsẽ đi\t3.0", tagged);
            Assert.Equal("Tương lai", names["3"]);
            Assert.Equal(new[] { "đang đi" }, verb.FormsById(4, 0, true));
            // A tense id with no tense gives an empty array, not null.
            Assert.Empty(verb.FormsById(9, 0, true));
            Assert.Contains("\"form\": \"đã đi\"", verb.AsJson);
        }

        [Fact]
        public void EngineCommands()
        {
            // roottransducer and clear with a section
            Assert.Equal("avlo/avlas/avla/avlamos/avlash/avlan/", Forms(Ladino, "avlar", 1));
            // transducer
            Assert.Equal("komido/", Forms(Ladino, "komer", 3));
            // clear then add
            Assert.Equal("hãy đọc đi/", Forms(Vietnamese, "đọc", 5));
        }

        [Fact]
        public void InheritedCodeWithMaskedReplaces()
        {
            // -ir verbs take the -er code and replace only the masked persons.
            Assert.Equal("bivo/bives/bive/bivimos/bivish/biven/", Forms(Ladino, "bivir", 1));
            Assert.Equal("bivido/", Forms(Ladino, "bivir", 3));
        }

        [Fact]
        public void UnknownVerbsUseTheRules()
        {
            var guessed = new ConjugatorThread().Conjugate(Ladino, "pensar", null, null);
            Assert.False(guessed.Exists);
            // Exists is false because pensar isn't in the verb list, yet a rule gives it type 1
            // and full tenses; a verb no rule fits gets type 0 and no tenses.
            Assert.Equal(1, guessed.Type);
            Assert.Equal("penso/pensas/pensa/pensamos/pensash/pensan/", guessed.TenseById(1).AsText(true));
            var unknown = new ConjugatorThread().Conjugate(Ladino, "xyz", null, null);
            Assert.Equal(0, unknown.Type);
            Assert.Empty(unknown.Tenses);
        }
    }
}
