/*
 * Holds a shared table of language properties keyed by language enum and answers queries against
 * it. It produces name-sorted lists: all language names, and Android languages split by draft
 * status. It also maps a SIL code, a Wiktionary code or a display name back to a language. The SIL
 * and Wiktionary lookups first try entries flagged Primary and then fall back to any entry with
 * the same code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Cylazo.LanguageUtils.Model;
using Cylazo.LanguageUtils.Model.Languages;

namespace Cylazo.LanguageUtils
{
    public static partial class LanguageInfo
    {
        /// <summary>
        /// Every member below reads this dictionary. Lookups walk it in enumeration order, so among
        /// duplicate codes the first matching entry wins.
        /// </summary>
        public static Dictionary<CylazoLanguages, LanguageProperty> Info = new Dictionary<CylazoLanguages, LanguageProperty>(); 
        private static List<LanguageName> _languageNames;
        private static Dictionary<string, int> GetTenseMapIndicativePresent(int indicativePresentId)
        {
            return new Dictionary<string, int> { { "IndPres", indicativePresentId } };
        }

        public static List<LanguageName> LanguageNames
        {
            get
            {
                // Built once on first access and then cached, so entries added to Info after that
                // first read never appear in this list.
                if (_languageNames == null)
                {
                    _languageNames = new List<LanguageName>();
                    foreach (var languageProp in Info)
                    {
                        _languageNames.Add(new LanguageName(languageProp.Key, languageProp.Value.Name, languageProp.Value.Silcode, languageProp.Value.PrimaryCountry));
                    }
                    _languageNames = _languageNames.OrderBy(o => o.Name).ToList();
                }
                return _languageNames;
            }
        }

        /// <summary>
        /// Builds a new list on every call. It keeps entries whose Draft flag equals the argument
        /// and that are not disabled for Android, then sorts them by Name.
        /// </summary>
        private static List<AndroidLanguage> GetAndroidList(bool draft)
        {
            var list = new List<AndroidLanguage>();
            foreach (var langProp in Info)
            {
                if (langProp.Value.Draft != draft || langProp.Value.DisabledInAndroid)
                    continue;
                var language = new AndroidLanguage();
                language.Name = langProp.Value.Name;
                language.Id = langProp.Key;
                language.PrimaryCountry = langProp.Value.PrimaryCountry;
                list.Add(language);
            }
            return list.OrderBy(a => a.Name).ToList();
        }

        public static List<AndroidLanguage> AndroidLanguages
        {
            get
            {
                return GetAndroidList(false);
            }
        }

        public static List<AndroidLanguage> AndroidDraftLanguages
        {
            get
            {
                return GetAndroidList(true);
            }
        }

        public static CylazoLanguages LanguageBySilId(string languageId)
        {
            if (String.IsNullOrEmpty(languageId)) return CylazoLanguages.Unknown;
            // Both sides are uppercased, so the match ignores case: "eng" and "ENG" find the same
            // entry.
            languageId=languageId.ToUpper();
            foreach (var langProp in Info)
            {
                if (langProp.Value.Primary && langProp.Value.Silcode.ToUpper() == languageId)
                    return langProp.Key;
            }
            foreach (var langProp in Info)
            {
                if (langProp.Value.Silcode.ToUpper() == languageId)
                    return langProp.Key;
            }
            return CylazoLanguages.Unknown;
        }

        public static CylazoLanguages LanguageByWiktionaryId(string wiktionaryId)
        {
            if (String.IsNullOrEmpty(wiktionaryId)) return CylazoLanguages.Unknown;
            // Unlike the SIL lookup, the Wiktionary code is compared exactly, so its case must
            // match.
            foreach (var langProp in Info)
            {
                if (langProp.Value.Primary && langProp.Value.Wiktionary == wiktionaryId)
                    return langProp.Key;
            }
            foreach (var langProp in Info)
            {
                if (langProp.Value.Wiktionary == wiktionaryId)
                    return langProp.Key;
            }
            return CylazoLanguages.Unknown;
        }

        private static string RemoveSpecialCharacters(string text)
        {
            var bld=new StringBuilder();
            var upperText = text.ToUpper();
            for (int i = 0; i < upperText.Length; i++)
			{
			    char ch=upperText[i];
                // Keeps only ASCII A–Z after uppercasing. For example, "Old-Norse" becomes
                // "OLDNORSE", and accented letters are dropped rather than folded.
                if (ch >= 65 && ch <= 90)
                {
                    bld.Append(ch);
                }
            }
            return bld.ToString();
        }

        public static CylazoLanguages LanguageByName(string name)
        {
            if (String.IsNullOrEmpty(name)) return CylazoLanguages.Unknown;
            name = RemoveSpecialCharacters(name);
            foreach (var langProp in Info)
            {
                // A name match resolves through the entry's SIL code instead of returning its own
                // key. When several entries share that code, the primary one is returned.
                if (RemoveSpecialCharacters(langProp.Value.Name)==name)
                    return LanguageBySilId(langProp.Value.Silcode);
            }
            return CylazoLanguages.Unknown;
        }

        public static List<LanguageProperty> LanguageProperties()
        {
            // Returns the stored values as a new list sorted by Name.
            return Info.Select(item => item.Value).OrderBy(a => a.Name).ToList();
        }
    }
}
