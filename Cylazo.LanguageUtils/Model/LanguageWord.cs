/*
 * Pairs a word with its language for JSON, where the language is written under id; constructors
 * take the language as an enum, as its name, or tab-prefixed to the word.
 */
using System;
using Newtonsoft.Json;

namespace Cylazo.LanguageUtils.Model
{
    public class LanguageWord
    {
        public LanguageWord(string language, string word)
        {
            Word = word;
            Language = (Languages.CylazoLanguages)Enum.Parse(typeof(Languages.CylazoLanguages), language);
        }

        public LanguageWord(string languageAndWord)
        {
            // Text without a tab becomes the whole word and Language keeps the enum default; an
            // unrecognized language name makes Enum.Parse throw.
            if (!string.IsNullOrEmpty(languageAndWord) && languageAndWord.Contains("\t"))
            {
                var split = languageAndWord.Split('\t');
                Word = split[1];
                Language = (Languages.CylazoLanguages)Enum.Parse(typeof(Languages.CylazoLanguages), split[0]);
            }
            else
            {
                Word = languageAndWord;
            }
        }

        public LanguageWord(Languages.CylazoLanguages language, string word)
        {
            Word = word;
            Language = language;
        }

        [JsonProperty("word")]
        public string Word { get; set; }

        [JsonProperty("id")]
        public Languages.CylazoLanguages Language { get; set; }
    }
}
