/*
 * Builds HTML etymology text for a verb from AdditionalData, keyed by the language and verb joined
 * with a tab. Caller-supplied text is placed before the stored etymology, a result of several
 * lines is numbered line by line, and a "Verbs referencing" section from GetReferences is
 * appended.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Cylazo.AdditionalData.Model;
using Cylazo.LanguageUtils;
using Cylazo.LanguageUtils.Model;
using Cylazo.LanguageUtils.Model.Languages;

namespace Cylazo.Conjugator.Util
{
    using AdditionalData = Cylazo.AdditionalData.Model.AdditionalData;

    public class Etymology
    {
        public static string GetEtymology(CylazoLanguages language, string verb, string etymology = null)
        {
            var key = $"{language}\t{verb}";

            var references = GetReferences(key, verb) ?? "";

            var result = AdditionalData.GetEtymology(key);
            // E.g. stored "b" and argument "a" give "a\r\nb"; if only one of them is present it is
            // used alone.
            if (!string.IsNullOrEmpty(etymology))
                result = string.IsNullOrEmpty(result) ? etymology : etymology + "\r\n" + result;
            if (String.IsNullOrEmpty(result))
                return references;
            var split = result.Split('\n');
            // A single-line result is returned unnumbered, with the references appended directly.
            if (split.Length < 2)
                return result + references;

            var build = new StringBuilder();
            int i = 0;
            foreach (var etym in split)
            {
                // Blank and whitespace-only lines are skipped and not numbered, so "a\n\nb" gives
                // "<b>1.</b> a<br>" and "<b>2.</b> b<br>".
                if (string.IsNullOrEmpty(etym) || string.IsNullOrEmpty(etym.Trim())) continue;
                i++;
                build.AppendLine($"<b>{i}.</b> {etym.Trim()}<br>");
            }
            build.AppendLine(references);
            return build.ToString();
        }

        private static string GetReferences(string key, string verb)
        {
            var dic = AdditionalData.GetEtymologyReference(key);
            if (string.IsNullOrEmpty(dic))
            {
                // Falls back to the key with "*" placed after the tab when the plain key has no
                // references.
                key = key.Replace("\t", "\t*");
                dic = AdditionalData.GetEtymologyReference(key);
            }
            if (string.IsNullOrEmpty(dic))
                return null;
            // Each [Cylazo:language:verb] tag gets the language's display name put in front of it,
            // then the text is split on commas into separate references.
            var references = Regex.Replace(dic, "\\[Cylazo:([^:]+):([^\\]]+)\\]", VerbLinkEvaluator, RegexOptions.Multiline).Split(',').ToList();
            if (references.Count == 0)
                return null;
            // Dots and spaces are trimmed so the join adds a single ", " between items and one
            // final period.
            for (var i = 0; i < references.Count; i++)
                references[i] = references[i].Trim('.', ' ');
            return "<h4>Verbs referencing \"" + verb + "\"</h4>" + string.Join(", ", references) + ".";
        }

        private static string VerbLinkEvaluator(Match match)
        {
            var langId = Enum.Parse(typeof(CylazoLanguages), match.Groups[1].Value);
            var verb = match.Groups[2].Value;
            var info = Cylazo.LanguageUtils.LanguageInfo.Info[(CylazoLanguages)langId];
            return $"{info.Name} [Cylazo:{langId}:{verb}]";
        }
    }
}
