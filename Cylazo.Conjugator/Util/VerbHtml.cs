/*
 * Builds a verb page from an HTML template. The constructor or SetServerPath picks the template,
 * then AsHtml expands it in fixed passes. The table placeholder is replaced with language or verb
 * markup, and each conjugue comment tag is resolved through TagEvaluator and EvaluateTag into
 * text, a tense table or a verb list. Cylazo verb markers then become links or plain text. Finally
 * the date is stamped and the page is optionally clipped. IllegalTenseIdCount rises for every tag
 * that names a tense the verb lacks.
 */
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Cylazo.Conjugator.Model;
using Cylazo.LanguageUtils;
using Cylazo.LanguageUtils.Model;
using Cylazo.LanguageUtils.Model.Languages;
using Cylazo.Resources;
using Cylazo.Utils;
using Cylazo.Utils.Model;

using Constants = Cylazo.Utils.Constants;

namespace Cylazo.Conjugator.Util
{
    /// <summary>
    /// Fills a verb page template: expands conjugue comment tags, turns Cylazo verb markers into
    /// links, stamps the date and can clip the page to a marked region.
    /// </summary>
    public class VerbHtml
    {
        private string Template { get; set; }

        private ConjugatedVerb Verb { get; set; }

        public int IllegalTenseIdCount { get; private set; }

        private LanguageProperty Info { get; set; }

        private LanguageSettings LanguageSettings { get; }

        public HtmlOptions Options { get; set; }

        public bool ClipTable { get; set; }

        public bool ConvertToLinks { get; set; }

        public VerbHtml(string template, ConjugatedVerb verb, LanguageProperty info, LanguageSettings languageSettings)
        {
            // A null settings object is replaced by defaults, so tense rendering and the archaic
            // flag below always have an instance.
            LanguageSettings = languageSettings ?? new LanguageSettings();
            Template = template;
            // With no template text, the template is read from a file in a relative template
            // folder named by the language info. If that file is absent, the template stays empty
            // and AsHtml returns an empty string.
            if (string.IsNullOrEmpty(template))
            {
                var file = "template\\" + info.Template;
                if (File.Exists(file))
                {
                    Template = File.ReadAllText(file);
                }
            }
            Verb = verb;
            Info = info;
            IllegalTenseIdCount = 0;
            // For these two language codes, archaic forms are switched on whatever the caller's
            // setting was.
            if (info.Silcode == "tgl" || info.Silcode == "ltz")
            {
                LanguageSettings.ShowArchaic = true;
            }
        }

        public void SetServerPath(string path, string fallbackPath, string template, string customTemplate)
        {
            // Custom template text takes precedence. Otherwise a named template is loaded through
            // the resource reader, and the name defaults to the language's own template when none
            // is given.
            if (!string.IsNullOrEmpty(customTemplate))
            {
                Template = customTemplate;
            }
            else
            {
                var templateName = string.IsNullOrEmpty(template) ? Info.Template : template;
                Template = ResourceReader.Instance.GetVerbTemplate(templateName);
            }
        }

        public string AsHtml()
        {
            if (string.IsNullOrEmpty(Template))
            {
                return "";
            }
            // The placeholder is replaced before the tag pass, so conjugue tags inside the
            // inserted markup are expanded too. If the language markup is set, it consumes the
            // placeholder, so the verb's own markup is used only when the language has none.
            if (Template.Contains("<!--conjugue=table-->"))
            {
                if (!string.IsNullOrEmpty(Info.TemplateHtml))
                {
                    Template = Template.Replace("<!--conjugue=table-->", Info.TemplateHtml);
                }
                if (!string.IsNullOrEmpty(Verb.TemplateHtml))
                {
                    Template = Template.Replace("<!--conjugue=table-->", Verb.TemplateHtml);
                }
            }
            // Group 1 captures everything between '=' and '-->', including trailing spaces.
            // '<!--conjugue=3-->' gives '3', while '<!--conjugue=verb -->' gives 'verb ', which
            // matches no named case.
            string text = Regex.Replace(Template, "<!--\\s*?conjugue\\s*?=(.*?)-->", TagEvaluator, RegexOptions.Multiline);
            // The form with display text must run before the two-part form. Otherwise the shorter
            // pattern would match '[Cylazo:lang:verb]' first and leave the '[display]' suffix
            // behind as literal text.
            text = Regex.Replace(text, "\\[Cylazo:([^:]+):([^\\]]+)\\]\\[([^\\]]+)\\]", VerbLinkEvaluatorWithDisplayVerb, RegexOptions.Multiline);
            text = Regex.Replace(text, "\\[Cylazo:([^:]+):([^\\]]+)\\]", VerbLinkEvaluator, RegexOptions.Multiline);

            text = text.Replace("<!--DATE-->", DateTime.Now.ToString("yyyy-MM-dd"));
            if (ClipTable)
            {
                string beginMarker = "<!--begin-clip-->";
                string endMarker = "<!--end-clip-->";
                // Uses the first begin marker and the last end marker, case-insensitively.
                // Example: 'a<!--begin-clip-->X<!--end-clip-->b' gives begin 1 + 17 = 18 and end
                // 19, so Substring(18, 1) returns 'X'. If either marker is missing or they are out
                // of order, the whole page is returned unclipped.
                int begin = text.IndexOf(beginMarker, StringComparison.OrdinalIgnoreCase);
                int end = text.LastIndexOf(endMarker, StringComparison.OrdinalIgnoreCase);
                if (begin > -1 && end > -1 && end > begin)
                {
                    begin += beginMarker.Length;
                    text = text.Substring(begin, end - begin);
                    // The status markers are appended after the clipped content, and only when
                    // clipping actually happened.
                    if (!Verb.Exists)
                    {
                        text += "<!--#UNKNOWNVERB#-->";
                    }
                    if (Verb.AccentsAdded)
                    {
                        text += "<!--#ACCENTSADDED#-->";
                    }
                }
            }
            return text;
        }

        private string TagEvaluator(Match match)
        {
            if (match.Groups.Count != 2)
            {
                return "<!-- invalid tag -->";
            }
            return EvaluateTag(match.Groups[1]);
        }

        /// <summary>
        /// Group 1 must be a CylazoLanguages name. Any failure, such as an unknown name or no
        /// language info, returns the bare verb.
        /// </summary>
        private string VerbLinkEvaluator(Match match)
        {
            string verb = match.Groups[2].Value;
            if (!ConvertToLinks)
            {
                return verb;
            }
            try
            {
                CylazoLanguages key = (CylazoLanguages)Enum.Parse(typeof(CylazoLanguages), match.Groups[1].Value);
                LanguageProperty languageProperty = LanguageInfo.Info[key];
                // Draft languages with no Www value produce plain text instead of a link.
                if (languageProperty.Draft && string.IsNullOrEmpty(languageProperty.Www))
                {
                    return verb;
                }
                // The numeric enum value fills D1, and H1 is that value plus 100. For example, a
                // language with value 5 yields D1=5&H1=105.
                int languageId = (int)key;
                return $"<a href=\"/webverbix/go.php?D1={languageId}&H1={languageId + 100}&T1={verb}\">{verb}</a>";
            }
            catch
            {
                return verb;
            }
        }

        private string VerbLinkEvaluatorWithDisplayVerb(Match match)
        {
            string verb = match.Groups[2].Value;
            string displayVerb = match.Groups[3].Value;
            if (!ConvertToLinks)
            {
                return displayVerb;
            }
            try
            {
                // Names in the external URL table are checked before enum parsing, so they need
                // not be language names. The verb fills the {0} placeholder of the stored format,
                // and the link targets a window named _NEW.
                if (Constants.ExternalUrls.ContainsKey(match.Groups[1].Value))
                {
                    string url = string.Format(Constants.ExternalUrls[match.Groups[1].Value], verb);
                    return "<a target=\"_NEW\" href=\"" + url + "\">" + displayVerb + "</a>";
                }
                CylazoLanguages key = (CylazoLanguages)Enum.Parse(typeof(CylazoLanguages), match.Groups[1].Value);
                LanguageProperty languageProperty = LanguageInfo.Info[key];
                if (languageProperty.Draft && string.IsNullOrEmpty(languageProperty.Www))
                {
                    return displayVerb;
                }
                int languageId = (int)key;
                // Same internal link shape as VerbLinkEvaluator, but the display text forms the
                // link body while the verb stays in T1.
                return $"<a href=\"/webverbix/go.php?D1={languageId}&H1={languageId + 100}&T1={verb}\">{displayVerb}</a>";
            }
            catch
            {
                return displayVerb;
            }
        }

        private string EvaluateTag(Group group)
        {
            switch (group.Value)
            {
                case "language":
                    return Info.Name;
                case "verb":
                    // Only the verb is HTML-encoded before insertion; the other named values are
                    // returned as stored.
                    return WebUtility.HtmlEncode(Verb.Verb);
                case "back":
                    // A form URL from the options overrides the language's web address.
                    if (!string.IsNullOrEmpty(Options.FormUrl))
                    {
                        return Options.FormUrl;
                    }
                    return Info.Www;
                case "noverb":
                    return NoVerbText();
                case "service":
                    if (!string.IsNullOrEmpty(Options.ServiceText))
                    {
                        return Options.ServiceText;
                    }
                    return "";
                case "generator":
                    return Constants.MetaGenerator;
            }
            // Values that are not named tags are read as tense ids. int.TryParse accepts
            // surrounding spaces, so '3 ' still selects tense 3. Anything else becomes an
            // invalid-tag comment.
            if (int.TryParse(group.Value, out var result))
            {
                return TenseAsHtml(result);
            }
            return "<!--invalid tag value -->";
        }

        private string TenseAsHtml(int tenseId)
        {
            // Id -1 requests the list of equally conjugated verbs, each formatted through the
            // mask's {0} placeholder. More than 19 entries adds the OnlyXVerbs note. Without a
            // mask or a list, -1 falls through to the normal tense lookup.
            if (tenseId == -1 && Verb.EquallyConjugatedVerbs != null)
            {
                if (!string.IsNullOrEmpty(Options?.VerbListItemMask))
                {
                    string text = "";
                    foreach (string equallyConjugatedVerb in Verb.EquallyConjugatedVerbs)
                    {
                        text += string.Format(Options.VerbListItemMask, equallyConjugatedVerb);
                    }
                    if (Verb.EquallyConjugatedVerbs.Count > 19)
                    {
                        text += Options?.OnlyXVerbs;
                    }
                    return text;
                }
            }
            Tense tense = Verb.TenseById(tenseId);
            // An id the verb does not have adds to IllegalTenseIdCount and renders as nothing.
            if (tense == null)
            {
                IllegalTenseIdCount++;
                return "";
            }
            // Raw HTML tenses are emitted as stored. All others are rendered with the language
            // settings, which carry the archaic flag.
            if (tense.TenseType != TenseType.rawhtml)
            {
                return tense.AsHtml(LanguageSettings);
            }
            return tense.AsRaw();
        }

        private string NoVerbText()
        {
            // The accents message wins over the unknown-verb message when both flags are set.
            if (Verb.AccentsAdded)
            {
                return "The verb you entered does not exist. Cylazo added the accents on the characters, in order to conjugate the verb.";
            }
            if (!Verb.Exists)
            {
                return "The verb does not exist or it is unknown for Cylazo. If possible, Cylazo tries to conjugate it.";
            }
            return "";
        }
    }
}
