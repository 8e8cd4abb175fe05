/*
 * Writes one verb page for the current language to a file. The verb table is rendered from the
 * language's verb template and current verb, then placed as argument {0} of the verb_template.html
 * wrapper; arguments {1} to {5} are left empty.
 */
using Cylazo.AdditionalData;
using Cylazo.Conjugator.Model;
using Cylazo.LanguageUtils;
using Cylazo.LanguageUtils.Model.Languages;
using File = System.IO.File;
using Cylazo.Resources;
using Cylazo.Utils.Model;

namespace Cylazo.Conjugator.Util
{
    public static class VerbTableWriter
    {
        public static void WriteVerbInfo(string filename, string verb, LanguageSettings options)
        {
            string template = ResourceReader.Instance.GetText("verb_template.html");
            // ConvertToLinks and ClipTable stay false, so Cylazo markers become plain text and the
            // full page is kept.
            VerbHtml verbHtml = new VerbHtml(ResourceReader.Instance.GetVerbTemplate(Language.CurrentLanguage.Info.Template), Language.CurrentLanguage.Sana, Language.CurrentLanguage.Info, options);
            var text = verbHtml.AsHtml();
            File.WriteAllText(filename, string.Format(template, text, "", "", "", "", ""));
        }
    }
}
