/*
 * Finds the possible base forms of a word form in one language and returns them as scored result
 * items. The constructor loads a per-language table of word endings. AllHits turns each ending the
 * word has into candidate base forms with form ids, and GetVerbs keeps those whose conjugated
 * forms include the input. GetResults merges these with a dictionary lookup, an accent-restored
 * form, an alternative spelling and a transliteration, all taken from Conjugator.Language.Get for
 * the stored language.
 */
using System.Collections.Generic;
using Cylazo.Conjugator;
using Cylazo.Conjugator.Model;
using Cylazo.Conjugator.Util;
using Cylazo.LanguageUtils;
using Cylazo.LanguageUtils.Model.Languages;
using Cylazo.Data.Model;
using System.Resources;
using System.Reflection;
using System.Collections;
using System.Linq;
using System.Globalization;
using System;

namespace Cylazo.Morphology.Model
{
    public class BaseMorphology
    {
        private readonly ResourceManager _rm;

        private CylazoLanguages Language { get; set; }
        public BaseMorphology(CylazoLanguages language)
        {
            var assembly = Assembly.GetExecutingAssembly();
            Language = language;
            _rm = new ResourceManager(String.Format("Cylazo.Morphology.Resources.{0}", language), assembly);
            MorphoDictionary = new List<string>();
            var resourceSet = _rm.GetResourceSet(CultureInfo.InvariantCulture, true, false);
            // With no resource set the ending list stays empty, so GetVerbs finds nothing.
            if (resourceSet == null)
            {
                return;
            }
            foreach (DictionaryEntry resource in resourceSet)
            {
                // Keys carry a four-character prefix that is cut off here; AllHits adds "key."
                // back when it reads a rule.
                MorphoDictionary.Add(resource.Key.ToString().Remove(0, 4));
            }
            MorphoDictionary.Sort();
        }

        protected List<string> MorphoDictionary { get; set; }

        /// <summary>
        /// Maps each candidate base form to its form ids. s runs over every ending of the word,
        /// shortest first and the empty one included: for "abc" it tries "", "c", "bc" and "abc". A
        /// rule line reads "replacement&lt;TAB&gt;id,id,...". The candidate comes from
        /// StringFunctions.Korvaa on the word, the ending and the replacement, and Dictionary.Add
        /// throws if two rules give the same candidate.
        /// </summary>
        private Dictionary<string, string[]> AllHits(string verb)
        {
            var retStrs = new Dictionary<string, string[]>();
            for (var i = 0; i <= verb.Length; i++)
            {
                var s = i == 0 ? "" : verb.Substring(verb.Length - i, i);
                if (!MorphoDictionary.Contains(s))
                {
                    continue;
                }
                var strRule = _rm.GetString("key." + s);
                if (string.IsNullOrEmpty(strRule))
                {
                    continue;
                }
                var lst = strRule.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var tmprule in lst)
                {
                    var arr = tmprule.Split(new[] { '\t' });
                    var retrule = arr[1].Split(new[] { ',' });
                    retStrs.Add(StringFunctions.Korvaa(verb, s, arr[0]), retrule);
                }
            }
            return retStrs;
        }

        /// <summary>
        /// Yields an item only when the conjugator matched a dictionary verb and added accents; the
        /// item carries the conjugator's accented form, not the input.
        /// </summary>
        private MorphologyResultItem GetDiacricits(string verb)
        {
            var cv = new ConjugatorThread().Conjugate((int)Language, verb, -1, null);
            if (cv.DictionaryVerbType <= 0 || !cv.AccentsAdded)
            {
                return null;
            }
            return new MorphologyResultItem((int)Language, LanguageInfo.Info[Language].Silcode, (int)MorphologyType.Diacricits, cv.Verb, cv.DictionaryVerbType);
        }

        /// <summary>
        /// The dictionary entry's type becomes the item's verb type and so its score.
        /// </summary>
        private MorphologyResultItem GetInfinitive(string verb)
        {
            if (!Conjugator.Language.Get(Language).Data.VerbExists(verb))
            {
                return null;
            }
            bool accentsAdded;
            var dv = Conjugator.Language.Get(Language).Data.GetDictionaryVerb(verb, out accentsAdded);
            if (dv != null)
            {
                return new MorphologyResultItem((int)Language, LanguageInfo.Info[Language].Silcode, (int)MorphologyType.Infinitive, verb, dv.Type);
            }
            return null;
        }

        private MorphologyResultItem GetTransliteration(string verb)
        {
            var lng = Conjugator.Language.Get(Language);
            var t = lng.MorphoHelper().Transliteration(lng, verb);
            // An empty or null transliteration gives no item; a found one gets verb type -1.
            return !string.IsNullOrEmpty(t) ? new MorphologyResultItem((int)Language, LanguageInfo.Info[Language].Silcode, (int)MorphologyType.Transliteration, t, -1) : null;
        }

        private class MorphoResultVerb
        {
            public MorphoResultVerb(bool exists, int type)
            {
                Exists = exists;
                Type = type;
            }
            public bool Exists { get; set; }
            public int Type { get; set; }
        }
        /// <summary>
        /// Endings are matched on alternativeVerb when it is given, but forms are compared with
        /// verb, so an alternative spelling only widens the candidates. For each id "a.b" (only the
        /// one equal to tenseFilter when that is set), the forms for a and b are compared with the
        /// input, and a candidate is recorded at its first match. Candidates of type 0, or ones not
        /// conjugated, are skipped.
        /// </summary>
        private List<MorphologyResultItem> GetVerbs(string verb, string alternativeVerb, string tenseFilter)
        {
            var verbHits = AllHits(alternativeVerb ?? verb);
            var parsedVerbs = new Dictionary<string, MorphoResultVerb>();
            var vsCollection = new ConjugatorThread().Conjugate((int)Language, verbHits);

            foreach (var kvp in verbHits)
            {
                if (vsCollection == null || !vsCollection.ContainsKey(kvp.Key) || vsCollection[kvp.Key].Type == 0)
                {
                    continue;
                }

                foreach (var str in kvp.Value)
                {
                    if (!string.IsNullOrEmpty(tenseFilter) && tenseFilter != str) continue;
                    var ids = str.Split(new[] { '.' });
                    var forms = vsCollection[kvp.Key].FormsById(Convert.ToInt64(ids[0]), Convert.ToInt64(ids[1]), true);
                    foreach (var item in forms)
                    {
                        if (verb.Equals(item))
                        {
                            // Exists needs a known verb without added accents; the type prefers
                            // the dictionary verb type.
                            if (!parsedVerbs.ContainsKey(kvp.Key))
                                parsedVerbs.Add(kvp.Key, new MorphoResultVerb(
                                    vsCollection[kvp.Key].Exists & !vsCollection[kvp.Key].AccentsAdded,
                                    vsCollection[kvp.Key].DictionaryVerbType != 0 ? vsCollection[kvp.Key].DictionaryVerbType : vsCollection[kvp.Key].Type));
                        }
                    }
                }
            }
            var lst = new List<MorphologyResultItem>();
            if (parsedVerbs.Values.Any(v => v.Exists))
            {
                foreach (var kvp in parsedVerbs)
                {
                    if (kvp.Value.Exists)
                    {
                        lst.Add(new MorphologyResultItem((int)Language, LanguageInfo.Info[Language].Silcode, (int)MorphologyType.Verb, kvp.Key, kvp.Value.Type));
                    }
                }
            }
            return lst;
        }

        /// <summary>
        /// The order is fixed: infinitive, accent form, ending-based verbs, alternative-spelling
        /// verbs, then transliteration. Only the two verb lists are checked for a Verb already
        /// present.
        /// </summary>
        public List<MorphologyResultItem> GetResults(string verb, string tenseFilter)
        {
            var v = new List<MorphologyResultItem>();
            var language = Conjugator.Language.Get(Language);

            var inf = GetInfinitive(verb);
            if (inf != null)
            {
                v.Add(inf);
            }
            else
            {
                // If the input is no known verb, the form with the reflexive part removed is
                // tried, as long as it differs from the input and is not empty.
                var infVerb = language.MorphoHelper().ReflexiveRemover(verb);
                if (infVerb != verb && !string.IsNullOrEmpty(infVerb))
                {
                    var inf2 = GetInfinitive(infVerb);

                    if (inf2 != null)
                    {
                        // The item reports the caller's form, not the stripped one.
                        inf2.Verb = verb;
                        v.Add(inf2);
                    }
                }
            }
            var accent = GetDiacricits(verb);
            if (accent != null)
            {
                v.Add(accent);
            }
            var result = GetVerbs(verb, null, tenseFilter);
            foreach (var item in result)
            {
                if (v.All(o => o.Verb != item.Verb))
                    v.Add(item);
            }
            var altMorpho = language.MorphoHelper().MorphoChanger(verb);
            if (altMorpho != verb)
            {
                var result2 = GetVerbs(verb, altMorpho, tenseFilter);
                foreach (var item in result2)
                {
                    if (v.All(o => o.Verb != item.Verb))
                        v.Add(item);
                }
            }
            var translit = GetTransliteration(verb);
            if (translit != null)
            {
                v.Add(translit);
            }
            return v;
        }
    }
}
