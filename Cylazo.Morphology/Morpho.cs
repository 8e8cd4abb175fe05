/*
 * Offers string-returning entry points over MorphologyData. These give results for a lowercased,
 * trimmed word as JSON or as a PHP array literal, the JSON list of languages whose info flags
 * morphology (ordered by name), and a spelling change for one language.
 */
using System;
using Cylazo.LanguageUtils;
using Cylazo.LanguageUtils.Model.Languages;
using Newtonsoft.Json;
using Cylazo.Morphology.Model;
using System.Linq;
using Cylazo.Conjugator.Util;
using Cylazo.Conjugator.Model;
using Cylazo.Data.Model;
using Cylazo.Conjugator;

namespace Cylazo.Morphology
{
    public class Morpho
    {
        public string GetMorpho(CylazoLanguages language, string verb)
        {
            var data = new MorphologyData();
            return data.GetResultsJson(language, verb.ToLower().Trim());
        }
        public string GetMorphoPhp(CylazoLanguages language, string verb)
        {
            var data = new MorphologyData();
            return data.GetResultsPhp(language, verb.ToLower().Trim());
        }

        public string GetMorphoLanguages()
        {
            var lst = LanguageInfo.Info.Where(item => item.Value.Morphology).OrderBy(item => item.Value.Name).Select(item => new SupportedLanguage(item.Key, item.Value.Silcode, item.Value.Name)).ToList();
            return JsonConvert.SerializeObject(lst);
        }
        /// <summary>
        /// This applies only to core1 and a non-empty word ending in "e": the lookup is restricted
        /// to tense filter "40.1" and the first hit's Verb replaces the word. No hit, or any
        /// exception, leaves the word unchanged.
        /// </summary>
        public string MorphoChange(CylazoLanguages language, string verb)
        {
            if (language == CylazoLanguages.core1)
            {
                if (!string.IsNullOrEmpty(verb))
                {
                    if (verb.EndsWith("e"))
                    {
                        try
                        {
                            var morpho = new MorphologyData();
                            var r = morpho.GetResults(CylazoLanguages.core1, verb, "40.1");
                            return r.Count > 0 ? r[0].Verb : verb;
                        }
                        catch (Exception)
                        {
                            return verb;
                        }
                    }
                }
            }
            return verb;
        }
    }
}
