/*
 * Caches language implementations by language code, creating each on first request by reflection
 * from the class name that LanguageInfo.Info gives for that code, looked up in the
 * Cylazo.Conjugator.Languages namespace. Get returns null until Initialize has succeeded, for a
 * code with no LanguageInfo entry, and when the named type cannot be resolved. Lookup and creation
 * run under a static mutex, so concurrent first requests for one code create a single instance.
 */
using System;
using System.Collections.Generic;
using Cylazo.Conjugator.Model;
using Cylazo.LanguageUtils.Model;
using Cylazo.LanguageUtils.Model.Languages;

namespace Cylazo.Conjugator
{
    public static class Language
    {
        /// <summary>
        /// Once true, Initialize returns early and Get can build languages.
        /// </summary>
        private static bool _initialized = false;
        private static Dictionary<CylazoLanguages, ILanguage> _languages = null;

        public static ILanguage CurrentLanguage { get; set; }

        /// <summary>
        /// Gets one language 
        /// </summary>
        /// <param name="languageCode">Requested lanaguage</param>
        /// <returns>ILanguage for requested language. If requested language is not defined, returns null.</returns>
        public static ILanguage Get(CylazoLanguages languageCode)
        {
            if (!_initialized)
                return null;
            if (!Cylazo.LanguageUtils.LanguageInfo.Info.ContainsKey(languageCode))
                return null;

            Mut.WaitOne();
            try
            {
                // Created lazily, inside the mutex.
                if (_languages == null)
                    _languages = new Dictionary<CylazoLanguages, ILanguage>();

                if (_languages.ContainsKey(languageCode))
                    return _languages[languageCode];
                var langInfo = Cylazo.LanguageUtils.LanguageInfo.Info[languageCode];
                var type = System.Type.GetType("Cylazo.Conjugator.Languages." + langInfo.Class);
                // An unresolved type is not cached, so each later Get for that code tries
                // reflection again.
                if (type == null)
                    return null;
                // ClassParameters, when present, are passed as constructor arguments; otherwise
                // the parameterless constructor is used.
                var obj = langInfo.ClassParameters == null ? System.Activator.CreateInstance(type) : System.Activator.CreateInstance(type, langInfo.ClassParameters);
                _languages.Add(languageCode, (ILanguage)obj);
                return _languages[languageCode];
            }
            finally
            {
                Mut.ReleaseMutex();
            }
        }

        /// <summary>
        /// Gets one language 
        /// </summary>
        /// <param name="id">Requested lanaguage</param>
        /// <returns>ILanguage for requested language. If requested language is not defined, returns null.</returns>
        public static ILanguage Get(int id)
        {
            // The cast does not range-check; an unknown id is rejected by the LanguageInfo check
            // in the other overload.
            return Get((CylazoLanguages)id);
        }

        private static readonly System.Threading.Mutex Mut = new System.Threading.Mutex();

        public static void Initialize(string key)
        {
            if (_initialized)
                return;

            // Succeeds only when Crypto.Match accepts the key against the fixed values; a failed
            // attempt leaves _initialized false, so Initialize can be called again.
            _initialized = new Utils.Crypto().Match("Cylazo 11 is here", "YOdmeiYpnFtxOeka+OeswnTtr9hZWF9FMGatXy5GdZc=", key);
        }
    }
}
