/*
 * Looks up translations, synonyms and antonyms in two embedded JSON tables. The "terms" table maps
 * a term to meaning ids for each source language. The "meanings" table maps an id to a definition,
 * a relation type and terms for each language. GetWordsByRelation joins the two into a dictionary
 * keyed by definition; Translate, GetBestTranslation and TranslateNoContext reshape its
 * translation results, and GetSynoAntonyms queries within one language. The manifest name list and
 * both managers are loaded on first use and kept in static fields without locking.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using Newtonsoft.Json;
using Cylazo.LanguageUtils.Model.WordRelation;

namespace Cylazo.AdditionalData.Model
{
    public static class TranslationData
    {
        private static string[] _items;
        private static ResourceManager _termResources;
        private static ResourceManager _meaningResources;

        /// <summary>
        /// Returns null when the table is not embedded; it reads _items, which both data getters
        /// load before calling it.
        /// </summary>
        private static ResourceManager GetResourceManager(string name)
        {
            var resource = "Cylazo.AdditionalData.Translations." + name;
            if (!_items.Contains(resource + ".resources"))
                return null;
            var assembly = Assembly.GetExecutingAssembly();
            return new ResourceManager(resource, assembly);
        }

        /// <summary>
        /// If the "terms" table is missing, _termResources stays null and is looked up again on
        /// every call, and the null-conditional read then yields null.
        /// </summary>
        private static TranslationTerm GetTermData(string key)
        {
            if (_items == null)
                _items = Assembly.GetExecutingAssembly().GetManifestResourceNames();
            if (_termResources == null)
                _termResources = GetResourceManager("terms");
            var json = _termResources?.GetString(key);
            if (!string.IsNullOrEmpty(json))
                return JsonConvert.DeserializeObject<TranslationTerm>(json);
            return null;

        }

        private static TranslationMeaning GetMeaningData(string key)
        {
            if (_items == null)
                _items = Assembly.GetExecutingAssembly().GetManifestResourceNames();
            if (_meaningResources == null)
                _meaningResources = GetResourceManager("meanings");
            var json = _meaningResources?.GetString(key);
            if (!string.IsNullOrEmpty(json))
                return JsonConvert.DeserializeObject<TranslationMeaning>(json);
            return null;
        }

        /// <summary>
        /// Returns null when the source language is empty or the term has no meanings in it;
        /// otherwise it returns a dictionary that may be empty. A meaning is skipped when its
        /// relation differs or it has no terms for the target language. When two meanings share a
        /// definition, the later one overwrites the earlier.
        /// </summary>
        private static Dictionary<string, List<string>> GetWordsByRelation(string sourceLanguage, string targetLanguage, string term, WordRelations relation)
        {
            if (string.IsNullOrEmpty(sourceLanguage))
                return null;
            var meanings = GetTermData(term);
            if (meanings?.Meanings == null || !meanings.Meanings.ContainsKey(sourceLanguage))
                return null;
            var result = new Dictionary<string, List<string>>();
            foreach (var meaningid in meanings.Meanings[sourceLanguage])
            {
                var meanings2 = GetMeaningData(meaningid.ToString());
                if (meanings2 == null || meanings2.Type != relation) continue;
                if (meanings2?.Terms == null || !meanings2.Terms.ContainsKey(targetLanguage)) continue;
                // The stored list comes from a freshly deserialised meaning, so callers may change
                // it without affecting the embedded table.
                result[meanings2.Definition] = meanings2.Terms[targetLanguage];
            }
            return result;

        }

        public static Dictionary<string, List<string>> Translate(string sourceLanguage, string targetLanguage, string term)
        {
            return GetWordsByRelation(sourceLanguage, targetLanguage, term, WordRelations.Translation);
        }

        /// <summary>
        /// Counts how many meanings list each word and picks the word with the highest count; on a
        /// tie, the first word to reach that count is kept. A lookup that throws gives null, and no
        /// words at all gives "". For an English target, the definition text of the last meaning
        /// can be returned instead.
        /// </summary>
        public static string GetBestTranslation(string sourceLanguage, string targetLanguage, string term)
        {
            if (string.IsNullOrEmpty(sourceLanguage))
                return null;
            Dictionary<string, List<string>> translations = null;
            try
            {
                translations = Translate(sourceLanguage, targetLanguage, term);
            }
            catch (Exception)
            {
                return null;
            }

            if (translations == null)
                return null;
            var counters = new Dictionary<string, int>();
            var highestCount = 0;
            var highestWord = "";
            string defaultWord = null;
            foreach (var meaning in translations)
            {
                if (meaning.Value == null)
                    continue;
                defaultWord = meaning.Key;
                foreach (var word in meaning.Value)
                {
                    if (string.IsNullOrEmpty(word))
                        continue;
                    if (!counters.ContainsKey(word))
                    {
                        counters[word] = 1;
                    }
                    else
                    {
                        counters[word]++;
                        // A repeated word clears the definition fallback, but the next meaning
                        // sets it again at its start.
                        defaultWord = null;
                    }

                    if (counters[word] <= highestCount) continue;
                    highestCount = counters[word];
                    highestWord = word;
                }
            }
            // Example: meanings A:[x, y] and B:[z] give every word a count of 1 and defaultWord
            // "B", so "en" returns "B" and other targets return x. If B were [x], x would reach 2,
            // the fallback would be cleared, and x would be returned.
            if(!string.IsNullOrEmpty(defaultWord) && targetLanguage == "en")
                return defaultWord;
            return highestWord;
        }

        /// <summary>
        /// Flattens the result into one Translation per distinct target text, tagged with the first
        /// meaning that listed it. Returns null when Translate does; the Any scan makes the cost
        /// grow with the square of the result size.
        /// </summary>
        public static List<Translation> TranslateNoContext(string sourceLanguage, string targetLanguage, string term)
        {
            var translations = Translate(sourceLanguage, targetLanguage, term);
            if (translations == null)
                return null;
            var result = new List<Translation>();
            foreach (var meaning in translations)
            {
                if (meaning.Value == null)
                    continue;
                foreach (var translation in meaning.Value)
                {
                    if (result.Any(o => o.Text == translation))
                        continue;
                    result.Add(new Translation(term, translation, sourceLanguage, targetLanguage)
                    {
                        Meaning = meaning.Key
                    });
                }
            }
            return result;
        }

        /// <summary>
        /// Uses the same language as both source and target and removes the term itself from each
        /// list. Meanings left empty are dropped, and null replaces an empty dictionary.
        /// </summary>
        private static Dictionary<string, List<string>> GetSynoAntonyms(string language, string term, WordRelations wordRelation)
        {
            var meanings = GetWordsByRelation(language, language, term, wordRelation);
            if (meanings == null) return meanings;
            var result = new Dictionary<string, List<string>>();
            foreach (var meaning in meanings)
            {
                if (meaning.Value == null) continue;
                // List.Remove drops only the first occurrence of the term.
                meaning.Value.Remove(term);
                if (meaning.Value.Count == 0) continue;
                result[meaning.Key] = meaning.Value;
            }

            return result.Count != 0 ? result : null;
        }

        public static Dictionary<string, List<string>> GetSynonyms(string language, string term)
        {
            return GetSynoAntonyms(language, term, WordRelations.Synonym);
        }

        public static Dictionary<string, List<string>> GetAntonyms(string language, string term)
        {
            return GetSynoAntonyms(language, term, WordRelations.Antonym);
        }
    }
}
