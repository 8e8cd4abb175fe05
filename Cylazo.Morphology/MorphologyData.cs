/*
 * Answers morphology queries, caching one BaseMorphology per language in a static dictionary
 * shared by all instances. Every lookup passes through GetResultsLocked, which holds a static
 * mutex while it fetches or builds the cache entry and runs its GetResults, so lookups run one at
 * a time. GetResults queries one language or, for Unknown, each language flagged for morphology;
 * the JSON and PHP methods format its list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cylazo.Conjugator;
using Cylazo.Conjugator.Model;
using Cylazo.Conjugator.Util;
using Cylazo.LanguageUtils;
using Cylazo.LanguageUtils.Model.Languages;
using Cylazo.Data.Model;
using System.Resources;
using Cylazo.Morphology.Model;
using Newtonsoft.Json;

namespace Cylazo.Morphology
{
    public class MorphologyData
    {
        private static Dictionary<CylazoLanguages, BaseMorphology> _baseData;

        /// <summary>
        /// Not synchronized on its own; callers reach it under the mutex in GetResultsLocked. A language
        /// whose conjugator cannot be had has no morphology: null.
        /// </summary>
        private BaseMorphology GetData(CylazoLanguages language)
        {
            if (Conjugator.Language.Get(language) == null)
                return null;
            if (_baseData == null)
            {
                _baseData = new Dictionary<CylazoLanguages, BaseMorphology>();
            }
            if (!_baseData.ContainsKey(language))
            {
                _baseData.Add(language, new BaseMorphology(language));
            }
            return _baseData[language];
        }
        /// <summary>
        /// Runs the locked lookup on a task and blocks until it ends, so the mutex is taken and
        /// released on that task's thread.
        /// </summary>
        private List<MorphologyResultItem> GetMorphoResults(CylazoLanguages language, string verb, string tenseFilter)
        {
            var task = Task.Factory.StartNew(() => GetResultsLocked(language, verb, tenseFilter));
            task.Wait();
            return task.Result;
        }
        private static Mutex mut = new Mutex();
        private List<MorphologyResultItem> GetResultsLocked(CylazoLanguages language, string verb, string tenseFilter)
        {
            mut.WaitOne();
            try
            {
                var data = GetData(language);

                return data == null ? null : data.GetResults(verb, tenseFilter);
            }
            finally
            {
                mut.ReleaseMutex();
            }
        }
        /// <summary>
        /// Null from a language without a conjugator becomes an empty list. For Unknown, the lists
        /// of all morphology languages are concatenated and nulls are skipped.
        /// </summary>
        public List<MorphologyResultItem> GetResults(CylazoLanguages language, string verb, string tenseFilter)
        {
            var lst = new List<MorphologyResultItem>();
            if (language != CylazoLanguages.Unknown)
            {
                var l = GetMorphoResults(language, verb, tenseFilter);
                return l ?? lst;
            }
            foreach (var item in LanguageInfo.Info)
            {
                if (item.Value.Morphology)
                {
                    var l = GetMorphoResults(item.Key, verb, tenseFilter);
                    if (l != null) lst.AddRange(l);
                }
            }
            return lst;
        }
        /// <summary>
        /// Calls the locked lookup on the caller's thread with no tense filter. Unknown and
        /// Invariant give an empty list, and a language without a conjugator gives null.
        /// </summary>
        public List<MorphologyResultItem> GetResultsAndroid(CylazoLanguages language, string verb)
        {
            var lst = new List<MorphologyResultItem>();
            if (language == CylazoLanguages.Unknown || language == CylazoLanguages.Invariant)
            {
                return lst;
            }
            lst = GetResultsLocked(language, verb, null);
            return lst;
        }
        public string GetResultsJson(CylazoLanguages language, string verb)
        {
            var l = GetResults(language, verb, null);
            return JsonConvert.SerializeObject(l);
        }

        /// <summary>
        /// Prepares text for a double-quoted PHP string. Backslashes are doubled first, so the ones
        /// added before quotes and dollar signs are not doubled again.
        /// </summary>
        private static string PhpEscape(string s)
        {
            return string.IsNullOrEmpty(s) ? s : s.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("$", "\\$");
        }

        public string GetResultsPhp(CylazoLanguages language, string verb)
        {
            var lst = GetResults(language, verb, null);
            // Aggregate throws on an empty sequence, hence the count check. No hits give "array
            // ();", and one hit gives for example array (array("id"=>3, "type"=>1, "verb"=>"x"));
            var sb = lst.Count == 0 ? "" : lst.Select(x => string.Format("array(\"id\"=>{0}, \"type\"=>{1}, \"verb\"=>\"{2}\")", x.CylazoIndex, x.Type, PhpEscape(x.Verb))).Aggregate((current, next) => current + ", " + next);
            return "array (" + sb + ");";
        }
    }
}
