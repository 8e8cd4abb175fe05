/*
 * xUnit tests of the HTML layer: VerbHtml filling template tags from a conjugated verb,
 * TranslationHtml, VerbTableWriter, DivRemover, HtmlCleaner and FormConverter. The Vietnamese
 * helper sets a verb on the cached language and returns it, so the class is in the "Language"
 * collection and doesn't run alongside the other tests that use that language; its constructor
 * opens the licence before each test.
 */
using System.Collections.Generic;
using System.IO;
using Cylazo.Conjugator;
using Cylazo.Conjugator.Util;
using Cylazo.LanguageUtils.Model.Languages;
using Xunit;

namespace Cylazo.Tests
{
    [Collection("Language")]
    public class HtmlTests
    {
        public HtmlTests()
        {
            Licence.SetOpen(true);
        }

        private static Conjugator.Model.ILanguage Vietnamese(string verb)
        {
            var language = Language.Get(CylazoLanguages.xml_vie);
            // SetVerb changes the cached instance that Language.Get returns, so the verb stays set
            // for later users.
            language.SetVerb(verb);
            return language;
        }

        [Fact]
        public void VerbHtmlFillsTagsAndTable()
        {
            var language = Vietnamese("ăn");
            // Tags take the form <!--conjugue=name-->; a number that names no tense, 99 here, is
            // counted in IllegalTenseIdCount.
            var html = new VerbHtml("<h1><!--conjugue=verb--> (<!--conjugue=language-->)</h1><!--conjugue=table--><!--conjugue=99-->", language.Sana, language.Info, null);
            var text = html.AsHtml();
            Assert.StartsWith($"<h1>{System.Net.WebUtility.HtmlEncode("ăn")} (Vietnamese)</h1>", text);
            Assert.Contains("<span class=\"normal\">sẽ ăn</span>", text);
            Assert.Equal(1, html.IllegalTenseIdCount);
        }

        [Fact]
        public void VerbHtmlFromTheServerTemplate()
        {
            var language = Vietnamese("chạy");
            var html = new VerbHtml(null, language.Sana, language.Info, null);
            // With a null template AsHtml gives an empty string until SetServerPath supplies one.
            Assert.Equal("", html.AsHtml());
            html.SetServerPath(null, null, null, null);
            var text = html.AsHtml();
            Assert.Contains($"<h1>{System.Net.WebUtility.HtmlEncode("chạy")}</h1>", text);
            Assert.Contains("does not exist or it is unknown", text);
            Assert.Contains("đang chạy", text);
            html.SetServerPath(null, null, null, "<p><!--begin-clip-->[Cylazo:xml_vie:ăn] [Cylazo:xml_lad:avlar]<!--end-clip--></p>");
            html.ConvertToLinks = true;
            html.ClipTable = true;
            // With ClipTable only the text between the clip marks is kept, ConvertToLinks turns
            // the Vietnamese reference into a link and leaves the Ladino one as a plain verb, and
            // an unknown-verb marker is appended.
            Assert.Equal("<a href=\"/webverbix/go.php?D1=16286&H1=16386&T1=ăn\">ăn</a> avlar<!--#UNKNOWNVERB#-->", html.AsHtml());
        }

        [Fact]
        public void TranslationHtmlListsMeanings()
        {
            var html = new TranslationHtml(new Dictionary<string, List<string>> { { "to eat", new List<string> { "ăn" } }, { "empty", new List<string>() } }).AsHtml();
            Assert.Contains("<li class=\"tr_meaning\">to eat</li>", html);
            Assert.Contains("<li class=\"tr_translation\">ăn</li>", html);
            // A meaning with no translations is left out, and a null dictionary gives an empty
            // string.
            Assert.DoesNotContain("empty", html);
            Assert.Equal("", new TranslationHtml(null).AsHtml());
        }

        [Fact]
        public void VerbTableWriterWritesTheCurrentVerb()
        {
            Language.CurrentLanguage = Vietnamese("uống");
            var file = Path.GetTempFileName();
            VerbTableWriter.WriteVerbInfo(file, "uống", null);
            var text = File.ReadAllText(file);
            Assert.Contains("<body><h1>", text);
            Assert.Contains("đã uống", text);
        }

        [Fact]
        public void DivRemoverDropsMarkedDivs()
        {
            // A div whose only content is a conjugue tag is removed, while the same tag inside a p
            // stays.
            Assert.Equal("<p>a</p><div>b</div>", new DivRemover("<p>a</p><div><!--conjugue=50--></div><div>b</div>").ParseDiv());
            Assert.Equal("<p><!--conjugue=50--></p>", new DivRemover("<p><!--conjugue=50--></p>").ParseDiv());
        }

        [Fact]
        public void HtmlCleanerRewritesOnlyBrokenHtml()
        {
            var cleaner = new HtmlCleaner();
            // Valid HTML comes back unchanged; the stray </span> is dropped and HasErrors is set.
            Assert.Equal("<p>ok</p>", cleaner.CleanHtml("<p>ok</p>"));
            Assert.False(cleaner.HasErrors);
            Assert.Equal("<div></div>", cleaner.CleanHtml("<div></span></div>"));
            Assert.True(cleaner.HasErrors);
        }

        [Fact]
        public void FormConverterSplitsAndRewrites()
        {
            // Forms are split at newlines and words at spaces and semicolons, so "a b;c" gives a,
            // b and c, and asking for word 3 of the one-word form "d" gives an empty string.
            var forms = new FormConverter("a b;c\nd");
            Assert.Equal(2, forms.Count);
            Assert.Equal(new[] { "a", "b", "c" }, forms.GetForm(0));
            Assert.Equal("", forms.GetForm(1, 3));
            // "{0:a>x};{2}" rewrites form 0 as word 0 with a replaced by x, a semicolon and word
            // 2, dropping b; the call on form "d" fails and leaves it unchanged.
            Assert.True(forms.SetForm(0, "{0:a>x};{2}"));
            Assert.False(forms.SetForm(1, 2, "{0}"));
            Assert.Equal("x;c\nd", forms.Text);
        }
    }
}
