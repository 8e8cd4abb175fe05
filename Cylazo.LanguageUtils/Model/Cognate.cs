/*
 * Defines two kinds of LanguageWord that store nothing extra. Each added property is read from
 * LanguageInfo.Info on every access, keyed by the word's Language. LanguageWordFamily exposes the
 * language family. Cognate exposes the tense map, language name and SIL code under fixed JSON
 * names.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Cylazo.LanguageUtils.Model {
    public class LanguageWordFamily : LanguageWord {
        public LanguageWordFamily(string language, string word)
            : base(language, word) {
        }

        public LanguageWordFamily(string languageAndWord)
            : base(languageAndWord) {
        }

        public LanguageWordFamily(Languages.CylazoLanguages language, string word)
            : base(language, word) {
        }

        public LanguageFamilies.CylazoLanguageFamilies Family {
            // Nothing is cached here, so the family always reflects the current LanguageInfo.Info
            // entry for Language.
            get { return LanguageInfo.Info[Language].LanguageFamily; }
        }
    }

    public class Cognate : LanguageWord {
        public Cognate(string language, string word)
            : base(language, word) {
        }

        public Cognate(string languageAndWord)
            : base(languageAndWord) {
        }

        public Cognate(Languages.CylazoLanguages language, string word)
            : base(language, word) {
        }

        /// <summary>
        /// The JSON name is set explicitly, so serialized output keeps "tenseMap" even if the
        /// property is renamed.
        /// </summary>
        [JsonProperty("tenseMap")]
        public Dictionary<string, int> TenseMap {
            get { return LanguageInfo.Info[Language].TenseMap; }
        }

        [JsonProperty("languageName")]
        public string LanguageName {
            get { return LanguageInfo.Info[Language].Name; }
        }

        /// <summary>
        /// Serialized as "sil", read from the entry's Silcode field.
        /// </summary>
        [JsonProperty("sil")]
        public string SilCode {
            get { return LanguageInfo.Info[Language].Silcode; }
        }
    }
}
