/*
 * Serializes conjugation requests against one language object, using a mutex that the creator
 * supplies. Get binds the language and returns the same instance, so a caller binds the language
 * before calling any Conjugate overload. Each overload takes the mutex, loads each verb into the
 * language with SetVerb, evaluates the language's Sana for the requested tenses and keeps a
 * ShallowCopy of Sana before the next verb is loaded. The mutex is released in a finally block, so
 * an exception during evaluation does not leave it held.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cylazo.Conjugator;
using Cylazo.Conjugator.Model;

namespace Cylazo.Conjugator
{
    internal class AsyncConjugator : ILanguageAsyncSafe
    {
        /// <summary>
        /// Passed in rather than created here, so it can be shared with other instances; every
        /// Conjugate overload holds it for the whole request.
        /// </summary>
        private readonly System.Threading.Mutex _mut;
        /// <summary>
        /// Set by Get; only the single-verb overload checks it for null, and returns null in that
        /// case.
        /// </summary>
        private ILanguage _language;

        internal AsyncConjugator(System.Threading.Mutex mut)
        {
            _mut = mut;
        }

        /// <summary>
        /// Returns this so a caller can chain Get(language).Conjugate(...).
        /// </summary>
        public ILanguageAsyncSafe Get(ILanguage language)
        {
            _language = language;
            return this;
        }

        /// <summary>
        /// Equally conjugated verbs are loaded only when evaluation produced at least one tense;
        /// loadEquallyConjugated is passed straight to Data.EquallyConjugated as the requested
        /// amount.
        /// </summary>
        public ConjugatedVerb Conjugate(string verb, int? tenseIdToReturn, int? loadEquallyConjugated)
        {
            _mut.WaitOne();
            try
            {
                ConjugatedVerb copied = null;
                if (_language != null)
                {
                    _language.SetVerb(verb);
                    _language.Sana.Evaluate(tenseIdToReturn);
                    if (_language.Sana.Tenses != null && _language.Sana.Tenses.Count > 0)
                        _language.Sana.EquallyConjugatedVerbs = _language.Data.EquallyConjugated(_language.Sana.Type, loadEquallyConjugated);
                    copied = _language.Sana.ShallowCopy();
                }
                return copied;
            }
            finally
            {
                _mut.ReleaseMutex();
            }
        }

        public List<ConjugatedVerb> Conjugate(List<string> verbs, int? tenseIdToReturn)
        {
            _mut.WaitOne();
            try
            {
                // Null or empty input gives null, not an empty list.
                if (verbs == null || verbs.Count == 0)
                    return null;
                var copied = new List<ConjugatedVerb>();
                foreach (var verb in verbs)
                {
                    _language.SetVerb(verb);
                    _language.Sana.Evaluate(tenseIdToReturn);
                    copied.Add(_language.Sana.ShallowCopy());
                }
                return copied;
            }
            finally
            {
                _mut.ReleaseMutex();
            }
        }

        /// <summary>
        /// Keeps only the text before the first dot and drops duplicates in first-seen order, e.g.
        /// ["1", "1.V1", "2"] gives [1, 2].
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

        public Dictionary<string, ConjugatedVerb> Conjugate(Dictionary<string, string[]> verbsAndTenses)
        {
            _mut.WaitOne();
            try
            {
                if (verbsAndTenses == null || verbsAndTenses.Count == 0)
                    return null;
                var res = new Dictionary<string, ConjugatedVerb>();
                foreach (var kvp in verbsAndTenses)
                {
                    _language.SetVerb(kvp.Key);
                    // A verb whose Conjugations is null after SetVerb is left out of the result
                    // rather than mapped to null.
                    if (_language.Sana.Conjugations == null)
                        continue;
                    _language.Sana.Evaluate(GetIds(kvp.Value));
                    res[kvp.Key] = _language.Sana.ShallowCopy();
                }
                return res;
            }
            finally
            {
                _mut.ReleaseMutex();
            }
        }

        /// <summary>
        /// The dictionary flag is not read; results are keyed by verb, so a repeated verb keeps
        /// only its last copy.
        /// </summary>
        public Dictionary<string, ConjugatedVerb> Conjugate(List<string> verbs, int? tenseIdToReturn, bool dictionary)
        {
            _mut.WaitOne();
            try
            {
                if (verbs == null || verbs.Count == 0)
                    return null;
                var res = new Dictionary<string, ConjugatedVerb>();
                foreach (var verb in verbs)
                {
                    _language.SetVerb(verb);
                    _language.Sana.Evaluate(tenseIdToReturn);
                    res[verb] = _language.Sana.ShallowCopy();
                }
                return res;
            }
            finally
            {
                _mut.ReleaseMutex();
            }
        }
    }
}
