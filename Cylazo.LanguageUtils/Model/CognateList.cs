/*
 * Serializable result that groups cognate words into rows, carries family and language filter
 * values, and maps each added language's number to its URL name.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Cylazo.LanguageUtils.Model
{
    public class CognateList
    {
        public CognateList()
        {
            Languages = new Dictionary<int, string>();
            Cognates = new List<List<LanguageWord>>();
        }

        public void AddLanguage(Languages.CylazoLanguages language)
        {
            // Adding a language that is already present does nothing; keys are the enum's integer
            // value.
            if (Languages.ContainsKey((int)language))
                return;
            Languages[(int)language] = LanguageInfo.Info[language].UrlName;
        }

        [JsonProperty("familyFilter")]
        public LanguageFamilies.CylazoLanguageFamilies Family { get; set; }

        [JsonProperty("languageFilter")]
        public Languages.CylazoLanguages Language { get; set; }

        [JsonProperty("languages")]
        public Dictionary<int, string> Languages { get; set; }

        [JsonProperty("cognates")]
        public List<List<LanguageWord>> Cognates { get; set; }
    }
}
