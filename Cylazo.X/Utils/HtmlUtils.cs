/*
 * Builds HTML strings for the app's pages from resources embedded in this assembly. GetBaseHtml
 * fills the base page with CSS from the IAppVersion dependency service. Page-specific fragments
 * then replace the #CYLAZO.DATA# marker. The reference list groups books by language display name.
 * The verb template is loaded once and kept in a static field that all instances share.
 */
using System.Linq;
using System.Reflection;
using System.Text;
using Cylazo.LanguageUtils;
using Cylazo.LanguageUtils.Model.Languages;
using Cylazo.X.Interfaces;
using Xamarin.Forms;
using Enum = System.Enum;

namespace Cylazo.X.Utils {
    internal class HtmlUtils {
        private readonly Assembly _assembly;
        public static string TemplateHtml;

        public HtmlUtils() {
            _assembly = typeof(HtmlUtils).GetTypeInfo().Assembly;
        }



        internal string GetBooksHtml() {
            var sb = new StringBuilder();
            var books = AdditionalData.Model.AdditionalData.GetBooks("all");
            sb.AppendLine("<h3>References</h3>");


            foreach (var b in books) {
                // Parses the stored language id as a CylazoLanguages name, so an unknown id
                // throws here. The id is then overwritten with the display name, which changes the
                // book objects themselves.
                var r = (CylazoLanguages)Enum.Parse(typeof(CylazoLanguages), b.LangId);
                var name = LanguageInfo.Info[r].Name;
                b.LangId = name;
            }

            var last = "";
            // Sorting by display name puts each language's books next to each other. A new h4
            // heading and list start only when the name changes. For display names A, A, B this
            // gives heading A with two items, then heading B with one.
            foreach (var r in books.OrderBy(o => o.LangId)) {
                if (!last.Equals(r.LangId)) {
                    if (last != "") {
                        sb.AppendLine("</ul>");
                    }
                    last = r.LangId;
                    sb.AppendLine("<h4>" + last + "</h4>");
                    sb.AppendLine("<ul>");
                }


                // A book without an ISBN is listed as plain text. Otherwise its title links to a
                // product page built from the ISBN.
                if (string.IsNullOrEmpty(r.Isbn)) {
                    sb.AppendLine("<li>" + r.Author + ". " + r.Title + "</li>");
                } else {
                    sb.AppendLine("<li>" + r.Author + ". <a href=\"https://www.amazon.com/gp/product/" + r.Isbn + "?ie=UTF8&tag=YOUR_ASSOCIATE_TAG&link_code=wql\">" + r.Title + "</a></li>");
                }
            }
            sb.AppendLine("</ul>");
            return sb.ToString();
        }
        internal string GetAssetString(string filename) {
            // The filename is appended to a fixed prefix, so "html.base.html" is looked up as
            // "Cylazo.X.Droid.Resource.html.base.html". A missing resource gives an empty string.
            var stream = _assembly.GetManifestResourceStream("Cylazo.X.Droid.Resource." + filename);
            if (stream == null) {
                return "";
            }

            using (var reader = new System.IO.StreamReader(stream)) {
                return reader.ReadToEnd();
            }
        }

        internal string GetBaseHtml() {
            var html = GetAssetString("html.base.html");
            var css = DependencyService.Get<IAppVersion>().GetCss();

            // The base file is a format string with the CSS as {0}, so any literal braces in it
            // must be doubled or Format throws.
            return string.Format(html, css);
        }

        internal string GetExamplesHtmlTemplate() {
            var cssHtml = GetAssetString("html.examples.html");
            return GetBaseHtml().Replace("#CYLAZO.DATA#", cssHtml);
        }

        internal string GetTranslationHtmlTemplate() {
            var cssHtml = GetAssetString("html.translations.html");
            return GetBaseHtml().Replace("#CYLAZO.DATA#", cssHtml);
        }

        public string GetTemplateHtml(string filename) {


            // Only the first call loads and trims the template. Later calls return the cached
            // string whatever filename they pass.
            if (string.IsNullOrEmpty(TemplateHtml)) {
                var html = DependencyService.Get<IAppVersion>().GetVerbTemplate(filename);
                html = new Conjugator.Util.DivRemover(html).ParseDiv();
                TemplateHtml = html;
            }
            return TemplateHtml;
        }

        internal string GetEmptyHtml() {
            var html = GetAssetString("html.base.html");
            // Three empty arguments blank placeholders {0} to {2}, and the data marker is removed.
            return string.Format(html, "", "","").Replace("#CYLAZO.DATA#", "");
        }

        internal static System.Uri GetUri(string url) {
            if (string.IsNullOrEmpty(url)) {
                url = "cylazo.com";
            }
            return new System.Uri("https://" + url);
        }

    }
}
