/*
 * Data shapes for translation lookups: Translation is one flat result row, TranslationMeaning
 * groups terms by language under a definition and relation type, and TranslationTerm lists meaning
 * ids per language. Both Add methods skip duplicates, so each list stays distinct in insertion
 * order.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Cylazo.LanguageUtils.Model.WordRelation;

namespace Cylazo.AdditionalData.Model
{
    public class Translation
    {
        public Translation(string sourceTerm, string translation, string sourceLanguage, string targetLanguage)
        {
            SourceTerm = sourceTerm;
            Text = translation;
            SourceLanguage = sourceLanguage;
            TargetLanguage = targetLanguage;
        }

        public string SourceTerm { get; set; }
        public string Text { get; set; }
        public string SourceLanguage { get; set; }
        public string TargetLanguage { get; set; }
        public string Meaning { get; set; }
    }

    [JsonObject]
    public class TranslationMeaning
    {
        [JsonIgnore]
        private readonly Dictionary<string, List<string>> _translationDictionary = new Dictionary<string, List<string>>();

        /// <summary>
        /// The int is cast to WordRelations without any range check, so any value is accepted.
        /// </summary>
        public TranslationMeaning(string definition, int type)
        {
            Definition = definition;
            Type = (WordRelations)type;
        }
        public void Add(string language, string term)
        {
            if (!_translationDictionary.ContainsKey(language))
            _translationDictionary[language] = new List<string>();
            if (!_translationDictionary[language].Contains(term))
                _translationDictionary[language].Add(term);
        }

        [JsonProperty("definition")]
        public string Definition { get; }

        [JsonProperty("rel")]
        public WordRelations Type { get;  }

        [JsonProperty("terms")]
        public Dictionary<string, List<string>> Terms => _translationDictionary;
    }

    [JsonObject]
    public class TranslationTerm
    {
        /// <summary>
        /// Meanings stays null until the first Add or deserialisation creates it; a repeated id for
        /// the same language is ignored.
        /// </summary>
        public void Add(string language, long meaningId)
        {
            if (Meanings == null)
                Meanings = new Dictionary<string, List<long>>();
            if (!Meanings.ContainsKey(language))
                Meanings[language] = new List<long>();
            if (!Meanings[language].Contains(meaningId))
                Meanings[language].Add(meaningId);
        }

        [JsonProperty("Meanings")]
        public Dictionary<string, List<long>> Meanings { get; set; }

    }
}
