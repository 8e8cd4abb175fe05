/*
 * Builds the language cache lazily: the dictionary and each ResourceData are created on first
 * request inside one static mutex, so concurrent calls cannot add the same language twice.
 */
using System.Collections.Generic;
using System.Resources;
using Cylazo.LanguageUtils.Model.Languages;
using Cylazo.Data.Model;
using Cylazo.Resources;
using Cylazo.Utils;

namespace Cylazo.Data
{
    /// <summary>
    /// Caches one IBaseData per language for the life of the process; every language is loaded at
    /// most once.
    /// </summary>
    public static class LanguageData
    {
        private static readonly System.Threading.Mutex Mut = new System.Threading.Mutex();

        private static Dictionary<CylazoLanguages, IBaseData> _baseData;

        public static IBaseData GetData(CylazoLanguages language)
        {
            Mut.WaitOne();
            try
            {
                if (_baseData == null)
                {
                    _baseData = new Dictionary<CylazoLanguages, IBaseData>();
                }
                if (!_baseData.ContainsKey(language))
                {
                    // If the ResourceData constructor throws, Add is skipped and the finally block
                    // still releases the mutex, so that language stays uncached and the next call
                    // retries the load.
                    _baseData.Add(language, new ResourceData(language));
                }
                return _baseData[language];
            }
            finally
            {
                Mut.ReleaseMutex();
            }
        }
    }
}
