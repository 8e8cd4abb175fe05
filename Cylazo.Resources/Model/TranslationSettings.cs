/*
 * Holds translation preferences serialized to JSON. Both flags default to true, while the source
 * and target language strings start null until set or read from JSON.
 */
using Newtonsoft.Json;

namespace Cylazo.Resources.Model
{
    public class TranslationSettings
    {
        public TranslationSettings()
        {
            TranslateWhenTyping = true;
            ShowTranslationsInVerbtable = true;
        }

        [JsonProperty("translateWhenTyping")]
        public bool TranslateWhenTyping { get; set; }

        /// <summary>
        /// Null until a language is chosen or loaded.
        /// </summary>
        [JsonProperty("translateFromLanguage")]
        public string TranslateFromLanguage { get; set; }

        [JsonProperty("translateToLanguage")]
        public string TranslateToLanguage { get; set; }

        [JsonProperty("showTranslationsInVerbtable")]
        public bool ShowTranslationsInVerbtable { get; set; }
    }
}
