using System;
using System.Collections.Generic;
using System.Linq;
using Cylazo.Conjugator.Model;
using Cylazo.LanguageUtils.Model;

namespace Cylazo.Conjugator
{
    /// <summary>
    /// Entry point that routes each request to the language's own async-safe conjugator when it has
    /// one, and otherwise serializes work on a single process-wide mutex.
    /// </summary>
    public class ConjugatorThread
    {
        /// <summary>
        /// Static, so every instance of this class shares one lock across all languages on the
        /// fallback path.
        /// </summary>
        private static readonly System.Threading.Mutex Mut = new System.Threading.Mutex();
        #region INTERFACE

        /// <summary>
        /// Gets language info
        /// </summary>
        /// <param name="language">Id of requested language</param>
        /// <returns>Returns null if language does not exist.</returns>
        public LanguageProperty GetLanguageInfo(int language)
        {
            return Language.Get(language)?.Info;
        }

        /// <summary>
        /// Conjugate the verb
        /// </summary>
        /// <param name="language">Id of requested language</param>
        /// <param name="verb">The verb as string</param>
        /// <param name="tenseIdToReturn">The id of the tense that is wanted or NULL for all tenses</param>
        /// <param name="loadEquallyConjugated">Specify amount requested</param>
        /// <returns>Verb conjugation</returns>
        /// <remarks>This method guarantees the thread safety</remarks>
        public ConjugatedVerb Conjugate(int language, string verb, int? tenseIdToReturn, int? loadEquallyConjugated)
        {
            var lang = Language.Get(language);
            if (lang == null)
                return null;
            var async = lang.AsyncGet();
            // The async path takes its own lock, so the process-wide mutex is not taken here.
            if (async != null) // This means that this is an asyncronous thread safe version
                return async.Conjugate(verb, tenseIdToReturn, loadEquallyConjugated);
            // Taken only after the language lookup, which locks a different mutex, so the two
            // locks are never held together by this method.
            Mut.WaitOne();
            try
            {
                ConjugatedVerb copied = null;
                if (lang != null)
                {
                    lang.SetVerb(verb);
                    lang.Sana.Evaluate(tenseIdToReturn);
                    if (lang.Sana.Tenses != null && lang.Sana.Tenses.Count > 0)
                        lang.Sana.EquallyConjugatedVerbs = lang.Data.EquallyConjugated(lang.Sana.Type, loadEquallyConjugated);
                    copied = lang.Sana.ShallowCopy();
                }
                return copied;
            }
            finally
            {
                Mut.ReleaseMutex();
            }
        }

        /// <summary>
        /// Generic method for sending multiple verbs to conjugate.
        /// </summary>
        /// <param name="language">Id of requested language</param>
        /// <param name="verbs">The verbs that are to be conjugated. Typically for the Conjugator.</param>
        /// <param name="tenseIdToReturn">The id of the tense that is wanted or NULL for all tenses</param>
        /// <returns>Returns null if language does not exist.</returns>
        public List<ConjugatedVerb> Conjugate(int language, List<string> verbs, int? tenseIdToReturn)
        {
            var lang = Language.Get(language);
            if (lang == null)
                return null;
            var async = lang.AsyncGet();
            if (async != null) // This means that this is an asyncronous thread safe version
                return async.Conjugate(verbs, tenseIdToReturn);
            Mut.WaitOne();
            try
            {
                // Returning inside the try still releases the mutex in the finally block.
                if (verbs == null || verbs.Count == 0)
                    return null;
                var copied = new List<ConjugatedVerb>();
                foreach (var verb in verbs)
                {
                    lang.SetVerb(verb);
                    lang.Sana.Evaluate(tenseIdToReturn);
                    copied.Add(lang.Sana.ShallowCopy());
                }
                return copied;
            }
            finally
            {
                Mut.ReleaseMutex();
            }
        }

        /// <summary>
        /// "3.V1" and "3" both become 3; a part that is not numeric throws a format exception.
        /// </summary>
        private static List<long> GetIds(string[] ids)
        {
            var result = new List<long>();
            foreach (var id in ids)
            {
                var val = System.Convert.ToInt64(id.Split('.')[0]);
                if (!result.Contains(val))
                    result.Add(val);
            }
            return result;
        }

        /// <summary>
        /// Generic method for sending multiple verbs with multiple tense id's to conjugate.
        /// </summary>
        /// <param name="language">Id of requested language</param>
        /// <param name="verbsAndTenses">The verbs (keys) and the id's (values) to be conjugated. Id's can be in the format of "1" or "1.V1". Typically for web services.</param>
        /// <returns>Returns null if language does not exist.</returns>
        public Dictionary<string, ConjugatedVerb> Conjugate(int language, Dictionary<string, string[]> verbsAndTenses)
        {
            var lang = Language.Get(language);
            if (lang == null)
                return null;
            var async = lang.AsyncGet();
            if (async != null) // This means that this is an asyncronous thread safe version
                return async.Conjugate(verbsAndTenses);
            Mut.WaitOne();
            try
            {
                if (verbsAndTenses == null || verbsAndTenses.Count == 0)
                    return null;
                var res = new Dictionary<string, ConjugatedVerb>();
                foreach (var kvp in verbsAndTenses)
                {
                    lang.SetVerb(kvp.Key);
                    // Skips verbs with no conjugations, so they are absent from the returned
                    // dictionary rather than mapped to null.
                    if (lang.Sana.Conjugations == null)
                        continue;
                    lang.Sana.Evaluate(GetIds(kvp.Value));
                    res[kvp.Key] = lang.Sana.ShallowCopy();
                }
                return res;
            }
            finally
            {
                Mut.ReleaseMutex();
            }
        }

        /// <summary>
        /// Generic method for sending multiple verbs to conjugate.
        /// </summary>
        /// <param name="language">Id of requested language</param>
        /// <param name="verbs">The verbs that are to be conjugated</param>
        /// <param name="tenseIdToReturn">The id of the tense that is wanted or NULL for all tenses</param>
        /// <param name="dictionary">Is ignored and the method exists to distinguish the method from similar.</param>
        /// <returns>Returns null if language does not exist.</returns>
        public Dictionary<string, ConjugatedVerb> Conjugate(int language, List<string> verbs, int? tenseIdToReturn, bool dictionary)
        {
            var lang = Language.Get(language);
            if (lang == null)
                return null;
            var async = lang.AsyncGet();
            if (async != null) // This means that this is an asyncronous thread safe version
                return async.Conjugate(verbs, tenseIdToReturn, dictionary);
            Mut.WaitOne();
            try
            {
                if (verbs == null || verbs.Count == 0)
                    return null;
                var res = new Dictionary<string, ConjugatedVerb>();
                foreach (var verb in verbs)
                {
                    lang.SetVerb(verb);
                    lang.Sana.Evaluate(tenseIdToReturn);
                    // Duplicate verbs overwrite earlier entries, so the dictionary can hold fewer
                    // entries than the input list.
                    res[verb] = lang.Sana.ShallowCopy();
                }
                return res;
            }
            finally
            {
                Mut.ReleaseMutex();
            }
        }

        #endregion
    }
}
