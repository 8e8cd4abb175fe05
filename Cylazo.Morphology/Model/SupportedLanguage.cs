/*
 * Describes one language that offers morphology, for the language list JSON: the enum's numeric
 * value becomes id, the code becomes langid and the display name becomes language.
 */
using Newtonsoft.Json;
using Cylazo.LanguageUtils.Model.Languages;

namespace Cylazo.Morphology.Model
{
    public class SupportedLanguage
    {
        public SupportedLanguage(CylazoLanguages id, string langId, string name)
        {
            Id = (int)id;
            LangId = langId;
            Language = name;
        }
        [JsonProperty("id")]
        public long Id { get; set; }
        [JsonProperty("langid")]
        public string LangId { get; set; }
        [JsonProperty("language")]
        public string Language { get; set; }
    }
}
